/*
 * Seeds the saved game state on the splash screen, then loads the scene at build index 1. While
 * the launch marker reads false, it writes a starting value for every listed key. All mini games
 * are false, and of the four stage keys only SPA is true. The first entries of each item category,
 * plus one higher-numbered entry in several categories, are set true. After that block, on every
 * launch, it sets both sound flags to true, sets the selected level to 1 and writes the launch
 * marker so the seeding block is skipped from then on.
 */
using UnityEngine;
using CGTfinalUTILS;

public class SplashManager : MonoBehaviour
{

    // Use this for initialization
    void Start()
    {
        // The marker becomes true at the end of this method, so this block runs only while it
        // still reads false.
        if(MyUtils.GetBool(MyConstants.KEY_IS_APP_LAUNCHED_FIRST_TIME) == false)
        {
            // All three mini-game keys start false.
            MyUtils.SetBool(MyConstants.MINI_GAME_1, false);
            MyUtils.SetBool(MyConstants.MINI_GAME_2, false);
            MyUtils.SetBool(MyConstants.MINI_GAME_3, false);

            // SPA is the only stage key that starts true; MAKE_UP, DRESS_UP and STUDIO start
            // false.
            MyUtils.SetBool(MyConstants.SPA, true);
            MyUtils.SetBool(MyConstants.MAKE_UP, false);
            MyUtils.SetBool(MyConstants.DRESS_UP, false);
            MyUtils.SetBool(MyConstants.STUDIO, false);

            // Eyes and hair each set entries 1 to 5.
            MyUtils.SetBool(MyConstants.EYE_1, true);
            MyUtils.SetBool(MyConstants.EYE_2, true);
            MyUtils.SetBool(MyConstants.EYE_3, true);
            MyUtils.SetBool(MyConstants.EYE_4, true);
            MyUtils.SetBool(MyConstants.EYE_5, true);

            MyUtils.SetBool(MyConstants.HAIR_1, true);
            MyUtils.SetBool(MyConstants.HAIR_2, true);
            MyUtils.SetBool(MyConstants.HAIR_3, true);
            MyUtils.SetBool(MyConstants.HAIR_4, true);
            MyUtils.SetBool(MyConstants.HAIR_5, true);

            // Earrings set entries 1 to 5 plus entry 16.
            MyUtils.SetBool(MyConstants.EARRING_1, true);
            MyUtils.SetBool(MyConstants.EARRING_2, true);
            MyUtils.SetBool(MyConstants.EARRING_3, true);
            MyUtils.SetBool(MyConstants.EARRING_4, true);
            MyUtils.SetBool(MyConstants.EARRING_5, true);
            MyUtils.SetBool(MyConstants.EARRING_16, true);

            // Crowns set entries 1 to 3 plus entry 11.
            MyUtils.SetBool(MyConstants.CROWN_1, true);
            MyUtils.SetBool(MyConstants.CROWN_2, true);
            MyUtils.SetBool(MyConstants.CROWN_3, true);
            MyUtils.SetBool(MyConstants.CROWN_11, true);

            // Blush sets only entries 1 to 3.
            MyUtils.SetBool(MyConstants.BLUSH_ON_1, true);
            MyUtils.SetBool(MyConstants.BLUSH_ON_2, true);
            MyUtils.SetBool(MyConstants.BLUSH_ON_3, true);

            // Lipstick, eye liner, eye shade, eye lashes and dress each set entries 1 to 5.
            MyUtils.SetBool(MyConstants.LIPSTICK_1, true);
            MyUtils.SetBool(MyConstants.LIPSTICK_2, true);
            MyUtils.SetBool(MyConstants.LIPSTICK_3, true);
            MyUtils.SetBool(MyConstants.LIPSTICK_4, true);
            MyUtils.SetBool(MyConstants.LIPSTICK_5, true);

            MyUtils.SetBool(MyConstants.EYE_LINER_1, true);
            MyUtils.SetBool(MyConstants.EYE_LINER_2, true);
            MyUtils.SetBool(MyConstants.EYE_LINER_3, true);
            MyUtils.SetBool(MyConstants.EYE_LINER_4, true);
            MyUtils.SetBool(MyConstants.EYE_LINER_5, true);

            MyUtils.SetBool(MyConstants.EYE_SHADE_1, true);
            MyUtils.SetBool(MyConstants.EYE_SHADE_2, true);
            MyUtils.SetBool(MyConstants.EYE_SHADE_3, true);
            MyUtils.SetBool(MyConstants.EYE_SHADE_4, true);
            MyUtils.SetBool(MyConstants.EYE_SHADE_5, true);

            MyUtils.SetBool(MyConstants.EYE_LASHES_1, true);
            MyUtils.SetBool(MyConstants.EYE_LASHES_2, true);
            MyUtils.SetBool(MyConstants.EYE_LASHES_3, true);
            MyUtils.SetBool(MyConstants.EYE_LASHES_4, true);
            MyUtils.SetBool(MyConstants.EYE_LASHES_5, true);

            MyUtils.SetBool(MyConstants.DRESS_1, true);
            MyUtils.SetBool(MyConstants.DRESS_2, true);
            MyUtils.SetBool(MyConstants.DRESS_3, true);
            MyUtils.SetBool(MyConstants.DRESS_4, true);
            MyUtils.SetBool(MyConstants.DRESS_5, true);

            // Necklaces set entries 1 to 5 plus entry 14.
            MyUtils.SetBool(MyConstants.NECKLACE_1, true);
            MyUtils.SetBool(MyConstants.NECKLACE_2, true);
            MyUtils.SetBool(MyConstants.NECKLACE_3, true);
            MyUtils.SetBool(MyConstants.NECKLACE_4, true);
            MyUtils.SetBool(MyConstants.NECKLACE_5, true);
            MyUtils.SetBool(MyConstants.NECKLACE_14, true);

            // Shoes, sunglasses, hand bags, socks and ear muffs each set entries 1 to 5 plus entry
            // 13.
            MyUtils.SetBool(MyConstants.SHOES_1, true);
            MyUtils.SetBool(MyConstants.SHOES_2, true);
            MyUtils.SetBool(MyConstants.SHOES_3, true);
            MyUtils.SetBool(MyConstants.SHOES_4, true);
            MyUtils.SetBool(MyConstants.SHOES_5, true);
            MyUtils.SetBool(MyConstants.SHOES_13, true);

            MyUtils.SetBool(MyConstants.SUNGLASSES_1, true);
            MyUtils.SetBool(MyConstants.SUNGLASSES_2, true);
            MyUtils.SetBool(MyConstants.SUNGLASSES_3, true);
            MyUtils.SetBool(MyConstants.SUNGLASSES_4, true);
            MyUtils.SetBool(MyConstants.SUNGLASSES_5, true);
            MyUtils.SetBool(MyConstants.SUNGLASSES_13, true);

            MyUtils.SetBool(MyConstants.HAND_BAG_1, true);
            MyUtils.SetBool(MyConstants.HAND_BAG_2, true);
            MyUtils.SetBool(MyConstants.HAND_BAG_3, true);
            MyUtils.SetBool(MyConstants.HAND_BAG_4, true);
            MyUtils.SetBool(MyConstants.HAND_BAG_5, true);
            MyUtils.SetBool(MyConstants.HAND_BAG_13, true);

            MyUtils.SetBool(MyConstants.SOCKS_1, true);
            MyUtils.SetBool(MyConstants.SOCKS_2, true);
            MyUtils.SetBool(MyConstants.SOCKS_3, true);
            MyUtils.SetBool(MyConstants.SOCKS_4, true);
            MyUtils.SetBool(MyConstants.SOCKS_5, true);
            MyUtils.SetBool(MyConstants.SOCKS_13, true);

            MyUtils.SetBool(MyConstants.EAR_MUFS_1, true);
            MyUtils.SetBool(MyConstants.EAR_MUFS_2, true);
            MyUtils.SetBool(MyConstants.EAR_MUFS_3, true);
            MyUtils.SetBool(MyConstants.EAR_MUFS_4, true);
            MyUtils.SetBool(MyConstants.EAR_MUFS_5, true);
            MyUtils.SetBool(MyConstants.EAR_MUFS_13, true);

        }

        // These writes are outside the first-launch block, so each start sets music and effects to
        // true and the level to 1, whatever was saved before.
        MyUtils.SetBool(MyConstants.KEY_SOUND, true);
        MyUtils.SetBool(MyConstants.SFX_KEY_SOUND, true);
        MyUtils.SetInt(MyConstants.SELECTED_LEVEL, 1);
        // The marker is written after all seeding writes, so the block is skipped on later starts.
        MyUtils.SetBool(MyConstants.KEY_IS_APP_LAUNCHED_FIRST_TIME, true);

        // The scene is loaded by build index, not by name.
        Application.LoadLevel(1);
    }

    // Update is called once per frame
    void Update()
    {

    }
}
