/*
 * Chooses between the basic and the complex sets of effect settings.
 */
namespace UnityStandardAssets.ImageEffects
{
	public enum TweakMode34 {
		Basic = 0,
		Complex = 1,
	}
}
