// Stand-in for the real-time multiplayer plug-in's game object (MultiPlayerGame): only the flag
// the online race sets. No opponent is reached; the host moves the opponent's car by hand.
public static class MultiPlayerGame {
	public static bool basadon;
}
