/*
 * Lists the anti-aliasing modes that an image effect can be set to.
 */
namespace UnityStandardAssets.ImageEffects
{
	public enum AAMode {
		FXAA2,
		FXAA3Console,
		FXAA1PresetA,
		FXAA1PresetB,
		NFAA,
		SSAA,
		DLAA,
	}
}
