// Part of the stand-in UI kit (NGUI): text settings (no glyphs are laid out).
public static class NGUIText
{
	public enum Alignment { Automatic, Left, Center, Right, Justified }
}
