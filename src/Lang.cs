/// <summary>
/// The game's language holder: the Lang components keep one in LMan and LevelManager makes one. No
/// script reads anything from it, so it holds nothing.
/// </summary>
public class Lang {
}
