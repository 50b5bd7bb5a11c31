namespace KineticaRT.Controls
{
	public enum Shapes { Ellipse, Rectangle, RoundedRectangle }

	public enum BorderStyles { None, Flat, Raised, Indented, EditBox, Shaded, ShadedInset, Rounded, RoundedInset }

	// The side of the face where the caption is drawn.
	public enum TextOrientations { Left, Right, Top, Bottom }

	public enum ButtonReturnTypes { Normal, AutoReturn, Sticky }

	public enum ButtonStyles { Button, CheckBox, RadioButton }
}
