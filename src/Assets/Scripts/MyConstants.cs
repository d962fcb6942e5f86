/*
 * Holds fixed strings and two float values that other scripts read through static fields on one
 * class: storage keys, scene names and item identifiers. KEY_SOUND and RATE_CLICKED are passed to
 * MyUtils, which stores booleans in PlayerPrefs as 1 or 0. RATE_URL is opened by RatePopuUp.
 * Nothing here writes state. Changing a string changes every lookup that uses the field, and
 * anything already saved under the old key string stays under that old name.
 */
using UnityEngine;

/// <summary>
/// The fields are static readonly rather than const, so callers read them at run time instead of
/// having the literal copied in. No field can be assigned after the class is initialized.
/// </summary>
public class MyConstants
{
	/// <summary>
	/// Key for the music setting. SettingButtonsScript reads it with MyUtils.GetBool to pick the
	/// button sprite and flips it with MyUtils.SetBool. PlayerPrefs.GetInt returns 0 for a missing
	/// key, so a fresh install reads false and shows the off sprite until the button is pressed.
	/// </summary>
	public static readonly string KEY_SOUND="keysound";
	/// <summary>
	/// A different string from KEY_SOUND, so whatever is stored under it is independent of the
	/// music toggle. PlayerPrefs keys are matched exactly, including case.
	/// </summary>
	public static readonly string SFX_KEY_SOUND="SfxKeySound";
	/// <summary>
	/// Read with MyUtils.GetBool, this key gives false until a 1 is stored under it, because a
	/// missing key reads as 0.
	/// </summary>
	public static readonly string KEY_IS_APP_LAUNCHED_FIRST_TIME="isapplaunchedfirsttime";

	/// <summary>
	/// If written through MyUtils.SetBool, this key holds 1 or 0, and MyUtils.GetBool treats any
	/// stored integer other than 1 as false.
	/// </summary>
	public static readonly string KEY_NO_ADS="NoAds";

	/// <summary>
	/// LEVEL and SELECTED_LEVEL are different strings, so a value stored under one is not visible
	/// under the other.
	/// </summary>
	public static readonly string LEVEL="Level";

	public static readonly string SELECTED_LEVEL="SelectedLevel";
	/// <summary>
	/// If read with MyUtils.GetInt, this key returns 0 before any choice is saved, so index 0 is
	/// what a reader sees on first run.
	/// </summary>
	public static readonly string SELECTED_CHARACTER="SelectedCharacter";

	/// <summary>
	/// Three keys that differ only in the final digit; only the indices 1 to 3 exist.
	/// </summary>
	public static readonly string MINI_GAME_1="MiniGame1";
	public static readonly string MINI_GAME_2="MiniGame2";
	public static readonly string MINI_GAME_3="MiniGame3";

	/// <summary>
	/// Both speeds are 0.2f but are separate fields, so changing one leaves readers of the other
	/// unaffected.
	/// </summary>
	public static readonly float moveBackSpeed=0.2f;
	public static readonly float moveBackSpeedMain=0.2f;

	/// <summary>
	/// RatePopuUp.Rate sets this key to true through MyUtils.SetBool. RatePopuUp.AppearPopupE
	/// checks it after its one-second wait, and once it is true the popup is never slid in again.
	/// </summary>
	public static readonly string RATE_CLICKED="RateClicked";
	/// <summary>
	/// Passed unchanged to Application.OpenURL when RatePopuUp.Rate runs, so it must be a complete
	/// address the platform can open.
	/// </summary>
	public static readonly string RATE_URL="https://play.google.com/store/apps/details?id=com.example.makeupsalon";

	// Scene constant

	public static readonly string SELECTED_SCENE="SpaAndMask";
	/// <summary>
	/// SPA holds the same string as SELECTED_SCENE, so the two compare equal. Changing only one of
	/// them makes them differ.
	/// </summary>
	public static readonly string SPA="SpaAndMask";
	/// <summary>
	/// If one of these scene names is passed to SettingButtonsScript.HomeButtonClick, it goes
	/// straight to Application.LoadLevel and must match a scene included in the build.
	/// </summary>
	public static readonly string MAKE_UP="MakeUp";
	public static readonly string DRESS_UP="DressUp";
	public static readonly string STUDIO="Studio";

	// Item variables

	public static readonly string EYE_1="Eye1";
	/// <summary>
	/// The eye identifiers run from Eye1 (EYE_1) to Eye13. Like every item group here, each value
	/// is the category word plus a one-based index with no padding. In plain ordinal string order,
	/// Eye10 therefore sorts before Eye2.
	/// </summary>
	public static readonly string EYE_2="Eye2";
	public static readonly string EYE_3="Eye3";
	public static readonly string EYE_4="Eye4";
	public static readonly string EYE_5="Eye5";
	public static readonly string EYE_6="Eye6";
	public static readonly string EYE_7="Eye7";
	public static readonly string EYE_8="Eye8";
	public static readonly string EYE_9="Eye9";
	public static readonly string EYE_10="Eye10";
	public static readonly string EYE_11="Eye11";
	public static readonly string EYE_12="Eye12";
	public static readonly string EYE_13="Eye13";
	
	/// <summary>
	/// Thirteen hair identifiers, Hair1 to Hair13, following the same word-plus-index pattern.
	/// </summary>
	public static readonly string HAIR_1="Hair1";
	public static readonly string HAIR_2="Hair2";
	public static readonly string HAIR_3="Hair3";
	public static readonly string HAIR_4="Hair4";
	public static readonly string HAIR_5="Hair5";
	public static readonly string HAIR_6="Hair6";
	public static readonly string HAIR_7="Hair7";
	public static readonly string HAIR_8="Hair8";
	public static readonly string HAIR_9="Hair9";
	public static readonly string HAIR_10="Hair10";
	public static readonly string HAIR_11="Hair11";
	public static readonly string HAIR_12="Hair12";
	public static readonly string HAIR_13="Hair13";

	/// <summary>
	/// The earring group runs to 16, three more than the thirteen-entry groups. Group sizes differ
	/// by category, so no single count fits every category.
	/// </summary>
	public static readonly string EARRING_1="Earring1";
	public static readonly string EARRING_2="Earring2";
	public static readonly string EARRING_3="Earring3";
	public static readonly string EARRING_4="Earring4";
	public static readonly string EARRING_5="Earring5";
	public static readonly string EARRING_6="Earring6";
	public static readonly string EARRING_7="Earring7";
	public static readonly string EARRING_8="Earring8";
	public static readonly string EARRING_9="Earring9";
	public static readonly string EARRING_10="Earring10";
	public static readonly string EARRING_11="Earring11";
	public static readonly string EARRING_12="Earring12";
	public static readonly string EARRING_13="Earring13";
	public static readonly string EARRING_14="Earring14";
	public static readonly string EARRING_15="Earring15";
	public static readonly string EARRING_16="Earring16";

	/// <summary>
	/// Thirteen crown identifiers, Crown1 to Crown13.
	/// </summary>
	public static readonly string CROWN_1="Crown1";
	public static readonly string CROWN_2="Crown2";
	public static readonly string CROWN_3="Crown3";
	public static readonly string CROWN_4="Crown4";
	public static readonly string CROWN_5="Crown5";
	public static readonly string CROWN_6="Crown6";
	public static readonly string CROWN_7="Crown7";
	public static readonly string CROWN_8="Crown8";
	public static readonly string CROWN_9="Crown9";
	public static readonly string CROWN_10="Crown10";
	public static readonly string CROWN_11="Crown11";
	public static readonly string CROWN_12="Crown12";
	public static readonly string CROWN_13="Crown13";

	/// <summary>
	/// The values spell BlushOn with a capital O, matching the parts of the field name split at the
	/// underscore.
	/// </summary>
	public static readonly string BLUSH_ON_1="BlushOn1";
	public static readonly string BLUSH_ON_2="BlushOn2";
	public static readonly string BLUSH_ON_3="BlushOn3";
	public static readonly string BLUSH_ON_4="BlushOn4";
	public static readonly string BLUSH_ON_5="BlushOn5";
	public static readonly string BLUSH_ON_6="BlushOn6";
	public static readonly string BLUSH_ON_7="BlushOn7";
	public static readonly string BLUSH_ON_8="BlushOn8";
	public static readonly string BLUSH_ON_9="BlushOn9";
	public static readonly string BLUSH_ON_10="BlushOn10";
	public static readonly string BLUSH_ON_11="BlushOn11";
	public static readonly string BLUSH_ON_12="BlushOn12";
	public static readonly string BLUSH_ON_13="BlushOn13";

	/// <summary>
	/// Thirteen lipstick identifiers, Lipstick1 to Lipstick13.
	/// </summary>
	public static readonly string LIPSTICK_1="Lipstick1";
	public static readonly string LIPSTICK_2="Lipstick2";
	public static readonly string LIPSTICK_3="Lipstick3";
	public static readonly string LIPSTICK_4="Lipstick4";
	public static readonly string LIPSTICK_5="Lipstick5";
	public static readonly string LIPSTICK_6="Lipstick6";
	public static readonly string LIPSTICK_7="Lipstick7";
	public static readonly string LIPSTICK_8="Lipstick8";
	public static readonly string LIPSTICK_9="Lipstick9";
	public static readonly string LIPSTICK_10="Lipstick10";
	public static readonly string LIPSTICK_11="Lipstick11";
	public static readonly string LIPSTICK_12="Lipstick12";
	public static readonly string LIPSTICK_13="Lipstick13";

	/// <summary>
	/// The values join the words as EyeLiner, with no separator, thirteen entries.
	/// </summary>
	public static readonly string EYE_LINER_1="EyeLiner1";
	public static readonly string EYE_LINER_2="EyeLiner2";
	public static readonly string EYE_LINER_3="EyeLiner3";
	public static readonly string EYE_LINER_4="EyeLiner4";
	public static readonly string EYE_LINER_5="EyeLiner5";
	public static readonly string EYE_LINER_6="EyeLiner6";
	public static readonly string EYE_LINER_7="EyeLiner7";
	public static readonly string EYE_LINER_8="EyeLiner8";
	public static readonly string EYE_LINER_9="EyeLiner9";
	public static readonly string EYE_LINER_10="EyeLiner10";
	public static readonly string EYE_LINER_11="EyeLiner11";
	public static readonly string EYE_LINER_12="EyeLiner12";
	public static readonly string EYE_LINER_13="EyeLiner13";

	/// <summary>
	/// The values join the words as EyeShade, thirteen entries.
	/// </summary>
	public static readonly string EYE_SHADE_1="EyeShade1";
	public static readonly string EYE_SHADE_2="EyeShade2";
	public static readonly string EYE_SHADE_3="EyeShade3";
	public static readonly string EYE_SHADE_4="EyeShade4";
	public static readonly string EYE_SHADE_5="EyeShade5";
	public static readonly string EYE_SHADE_6="EyeShade6";
	public static readonly string EYE_SHADE_7="EyeShade7";
	public static readonly string EYE_SHADE_8="EyeShade8";
	public static readonly string EYE_SHADE_9="EyeShade9";
	public static readonly string EYE_SHADE_10="EyeShade10";
	public static readonly string EYE_SHADE_11="EyeShade11";
	public static readonly string EYE_SHADE_12="EyeShade12";
	public static readonly string EYE_SHADE_13="EyeShade13";

	/// <summary>
	/// The values join the words as EyeLashes, thirteen entries.
	/// </summary>
	public static readonly string EYE_LASHES_1="EyeLashes1";
	public static readonly string EYE_LASHES_2="EyeLashes2";
	public static readonly string EYE_LASHES_3="EyeLashes3";
	public static readonly string EYE_LASHES_4="EyeLashes4";
	public static readonly string EYE_LASHES_5="EyeLashes5";
	public static readonly string EYE_LASHES_6="EyeLashes6";
	public static readonly string EYE_LASHES_7="EyeLashes7";
	public static readonly string EYE_LASHES_8="EyeLashes8";
	public static readonly string EYE_LASHES_9="EyeLashes9";
	public static readonly string EYE_LASHES_10="EyeLashes10";
	public static readonly string EYE_LASHES_11="EyeLashes11";
	public static readonly string EYE_LASHES_12="EyeLashes12";
	public static readonly string EYE_LASHES_13="EyeLashes13";

	/// <summary>
	/// Dresses stop at 12, the smallest item group in this class.
	/// </summary>
	public static readonly string DRESS_1="Dress1";
	public static readonly string DRESS_2="Dress2";
	public static readonly string DRESS_3="Dress3";
	public static readonly string DRESS_4="Dress4";
	public static readonly string DRESS_5="Dress5";
	public static readonly string DRESS_6="Dress6";
	public static readonly string DRESS_7="Dress7";
	public static readonly string DRESS_8="Dress8";
	public static readonly string DRESS_9="Dress9";
	public static readonly string DRESS_10="Dress10";
	public static readonly string DRESS_11="Dress11";
	public static readonly string DRESS_12="Dress12";

	/// <summary>
	/// Fourteen necklace identifiers, Necklace1 to Necklace14.
	/// </summary>
	public static readonly string NECKLACE_1="Necklace1";
	public static readonly string NECKLACE_2="Necklace2";
	public static readonly string NECKLACE_3="Necklace3";
	public static readonly string NECKLACE_4="Necklace4";
	public static readonly string NECKLACE_5="Necklace5";
	public static readonly string NECKLACE_6="Necklace6";
	public static readonly string NECKLACE_7="Necklace7";
	public static readonly string NECKLACE_8="Necklace8";
	public static readonly string NECKLACE_9="Necklace9";
	public static readonly string NECKLACE_10="Necklace10";
	public static readonly string NECKLACE_11="Necklace11";
	public static readonly string NECKLACE_12="Necklace12";
	public static readonly string NECKLACE_13="Necklace13";
	public static readonly string NECKLACE_14="Necklace14";

	/// <summary>
	/// Fourteen shoe identifiers, whose values keep the plural Shoes.
	/// </summary>
	public static readonly string SHOES_1="Shoes1";
	public static readonly string SHOES_2="Shoes2";
	public static readonly string SHOES_3="Shoes3";
	public static readonly string SHOES_4="Shoes4";
	public static readonly string SHOES_5="Shoes5";
	public static readonly string SHOES_6="Shoes6";
	public static readonly string SHOES_7="Shoes7";
	public static readonly string SHOES_8="Shoes8";
	public static readonly string SHOES_9="Shoes9";
	public static readonly string SHOES_10="Shoes10";
	public static readonly string SHOES_11="Shoes11";
	public static readonly string SHOES_12="Shoes12";
	public static readonly string SHOES_13="Shoes13";
	public static readonly string SHOES_14="Shoes14";
	
	/// <summary>
	/// The value spells SunGlasses with a capital G, unlike the single word in the field name.
	/// String comparison is case sensitive, so Sunglasses1 would not match.
	/// </summary>
	public static readonly string SUNGLASSES_1="SunGlasses1";
	public static readonly string SUNGLASSES_2="SunGlasses2";
	public static readonly string SUNGLASSES_3="SunGlasses3";
	public static readonly string SUNGLASSES_4="SunGlasses4";
	public static readonly string SUNGLASSES_5="SunGlasses5";
	public static readonly string SUNGLASSES_6="SunGlasses6";
	public static readonly string SUNGLASSES_7="SunGlasses7";
	public static readonly string SUNGLASSES_8="SunGlasses8";
	public static readonly string SUNGLASSES_9="SunGlasses9";
	public static readonly string SUNGLASSES_10="SunGlasses10";
	public static readonly string SUNGLASSES_11="SunGlasses11";
	public static readonly string SUNGLASSES_12="SunGlasses12";
	public static readonly string SUNGLASSES_13="SunGlasses13";
	public static readonly string SUNGLASSES_14="SunGlasses14";

	/// <summary>
	/// Fifteen handbag identifiers, written HandBag with a capital B.
	/// </summary>
	public static readonly string HAND_BAG_1="HandBag1";
	public static readonly string HAND_BAG_2="HandBag2";
	public static readonly string HAND_BAG_3="HandBag3";
	public static readonly string HAND_BAG_4="HandBag4";
	public static readonly string HAND_BAG_5="HandBag5";
	public static readonly string HAND_BAG_6="HandBag6";
	public static readonly string HAND_BAG_7="HandBag7";
	public static readonly string HAND_BAG_8="HandBag8";
	public static readonly string HAND_BAG_9="HandBag9";
	public static readonly string HAND_BAG_10="HandBag10";
	public static readonly string HAND_BAG_11="HandBag11";
	public static readonly string HAND_BAG_12="HandBag12";
	public static readonly string HAND_BAG_13="HandBag13";
	public static readonly string HAND_BAG_14="HandBag14";
	public static readonly string HAND_BAG_15="HandBag15";
	
	/// <summary>
	/// Thirteen sock identifiers, Socks1 to Socks13.
	/// </summary>
	public static readonly string SOCKS_1="Socks1";
	public static readonly string SOCKS_2="Socks2";
	public static readonly string SOCKS_3="Socks3";
	public static readonly string SOCKS_4="Socks4";
	public static readonly string SOCKS_5="Socks5";
	public static readonly string SOCKS_6="Socks6";
	public static readonly string SOCKS_7="Socks7";
	public static readonly string SOCKS_8="Socks8";
	public static readonly string SOCKS_9="Socks9";
	public static readonly string SOCKS_10="Socks10";
	public static readonly string SOCKS_11="Socks11";
	public static readonly string SOCKS_12="Socks12";
	public static readonly string SOCKS_13="Socks13";

	/// <summary>
	/// The values keep the spelling EarMufs exactly as the field names do.
	/// </summary>
	public static readonly string EAR_MUFS_1="EarMufs1";
	public static readonly string EAR_MUFS_2="EarMufs2";
	public static readonly string EAR_MUFS_3="EarMufs3";
	public static readonly string EAR_MUFS_4="EarMufs4";
	public static readonly string EAR_MUFS_5="EarMufs5";
	public static readonly string EAR_MUFS_6="EarMufs6";
	public static readonly string EAR_MUFS_7="EarMufs7";
	public static readonly string EAR_MUFS_8="EarMufs8";
	public static readonly string EAR_MUFS_9="EarMufs9";
	public static readonly string EAR_MUFS_10="EarMufs10";
	public static readonly string EAR_MUFS_11="EarMufs11";
	public static readonly string EAR_MUFS_12="EarMufs12";
	/// <summary>
	/// EarMufs13 is the last item identifier in the class.
	/// </summary>
	public static readonly string EAR_MUFS_13="EarMufs13";
}
