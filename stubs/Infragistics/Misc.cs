// Stand-in for the commercial button control (Infragistics.Win.Misc.UltraButton) that frmError uses:
// a plain WinForms button with the ButtonStyle property the designer code sets.
namespace Infragistics.Win
{
	/// <summary>Button look the designer code asks for; the stand-in draws every style as a standard button.</summary>
	public enum UIElementButtonStyle
	{
		WindowsXPCommandButton
	}

	/// <summary>Three-state setting; 0, the unset value, is the default.</summary>
	public enum DefaultableBoolean
	{
		False = 2
	}
}

namespace Infragistics.Win.Misc
{
	/// <summary>A push button.</summary>
	public class UltraButton : System.Windows.Forms.Button
	{
		public Infragistics.Win.UIElementButtonStyle ButtonStyle { get; set; }
	}
}
