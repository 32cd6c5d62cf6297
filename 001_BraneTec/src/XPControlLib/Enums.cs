/*
 * Defines the choices for ear shape, border style and text alignment.
 */
namespace XPControlLib
{
	public enum EarTypes
	{
		regular,			//0
		ogee,				//1
		concave,			//2
		line,				//3
		rounded,			//4
		Rounded = rounded,
		/// <summary>
		/// Numbered after the alias's 4, so still 5.
		/// </summary>
		stair,				//5
		slant,				//6
		square,				//7
	}

	public enum BorderStyles
	{
		none,				//0
		single,				//1
		Flat = single,
		threeDee			//2
	}
	public enum TextAlignment
	{
		near,				//0
		center, Center = center	//1
	}
}
