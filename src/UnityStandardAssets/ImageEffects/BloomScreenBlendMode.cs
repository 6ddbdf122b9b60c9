/*
 * Bloom blending choices: screen blending, or additive blending.
 */
namespace UnityStandardAssets.ImageEffects
{
	public enum BloomScreenBlendMode {
		Screen = 0,
		Add = 1,
	}
}
