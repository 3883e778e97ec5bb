/// <summary>
/// The type of LevelManager's public field Yol; no script sets or reads a state of it.
/// </summary>
public enum YolState {
}
