/*
 * Names three icon styles, Regular, Solid and Brands, as values 0–2.
 */
namespace Obmerio.FontAwesome.FontIcons;

public enum FontawesomeStyle {
	Regular,
	Solid,
	Brands
}
