/*
 * Holds static state shared across scripts: design screen size, current model and info indices,
 * feature flags, help keys and the selected language. Language lookup matches g_language against
 * five supported codes and falls back to index 0 when none match. Each path getter indexes its own
 * five-entry array by that same index, so those arrays must stay in the order of languages.
 */
using UnityEngine;

public class Globe  {

    public static int info_NextIndex = 0;
    public static int info_currentIndex = 0;

    public static GameObject infoManage = null;

    public static int g_screen_width = 720;
    public static int g_screen_height = 1280;

    public static string showModelName = "model1";

    public static int modelCurrentIndex = 1;

    public static string g_language="en-US"; 

    /** 系统支持的语言列表
     * */
    public enum SYSTEM_LANGUAGES{

        ENGLISH,
        CHINESE,
        CHINESE_FT,
        JP,
        KR
    }


    public enum BUTTON_INDEX
    {

        STRUCTURE,
        INFO,
        SHARE,
        SCORE,
        ABOUT,
        SOUND
    }

    public static string SOUND_STATE_KEY = "s_state";

    public static int SOUND_OFF = -1;
    public static int SOUND_ON = 1;

    public static bool b_FroInfoPage = false;

    /** 获取系统支持语言的索引*
     * */
    public static int getLanguageIndex() {

        // Example: "ja-JP" returns 3, and any unlisted code such as "fr-FR" returns 0.
        for (int i = 0; i < languages.Length;i++ )
        {

            if (g_language.Equals(languages[i]))
            {
                return i;
            }
        
        }
 
        return 0;
    }

    static string[] languages = new string[]{"en-US","zh-CN","zh-TW","ja-JP","ko-KR"};

   /// <summary>
   /// Always returns a supported code, so an unlisted device language becomes en-US.
   /// </summary>
   public static string getLanguage() {

       return languages[getLanguageIndex()];

    }

   public static string getInfoLanguagePath() {

       // Each entry is a path prefix ending in a separator, dash or underscore, not a complete
       // resource name.
       string[] infoLanguage = new string[] { "Info_prefads/en/en-", "Info_prefads/jianti/j-", "Info_prefads/fanti/f-", "Info_prefads/riyu/r-", "Info_prefads/hanwen/kor-" };

       Debug.Log(infoLanguage[getLanguageIndex()]);

       return infoLanguage[getLanguageIndex()];

    }

   public static string getLishiLanguagePath()
   {

       string[] infoLanguage = new string[] { "lishi_prefads/lishi_en/ls_en_", "lishi_prefads/lishi_jc/ls_jc_", "lishi_prefads/lishi_ft/ls_jc_", "lishi_prefads/lishi_jp/ls_jp_", "lishi_prefads/lishi_kor/ls_kor_" };

       Debug.Log(infoLanguage[getLanguageIndex()]);

       return infoLanguage[getLanguageIndex()];

   }


   public static string getWoodLanguagePath() {
   
       string[] infoLanguage = new string[] { "wood_labels/w_en/w_en_", "wood_labels/w_jc/w_jc_", "wood_labels/w_fc/w_fc_", "wood_labels/w_jp/w_jp_", "wood_labels/w_kor/w_kor_" };

       Debug.Log(infoLanguage[getLanguageIndex()]);

       return infoLanguage[getLanguageIndex()];

   }

   public static string getToolLanguagePath() {
   
       string[] infoLanguage = new string[] { "tool_prefads/en/q_en_", "tool_prefads/hant/q_jc_", "tool_prefads/hans/q_hans_", "tool_prefads/jp/q_jp_", "tool_prefads/kor/q_kor_" };

       Debug.Log(infoLanguage[getLanguageIndex()]);

       return infoLanguage[getLanguageIndex()];

   }


   

   public static string getToolLabelPath()
   {
       // Unlike the other getters, these entries are full resource names rather than prefixes.
       string[] infoLanguage = new string[] { "tool_prefads/en/zuanView-en", "tool_prefads/hant/zuanView", "tool_prefads/hans/zuanView-Hna", "tool_prefads/jp/zuanView-jp", "tool_prefads/kor/zuanView-kor" };
       Debug.Log(infoLanguage[getLanguageIndex()]);

       return infoLanguage[getLanguageIndex()];
   }

    public static float spaceVal = 0;

    public static bool InModelButtonEnable;
    public static bool ToMenuBackButtonEnable;

    public static bool b_MODEL_MENU=true;

    /// <summary>
    /// Set back to false by the culture view's animation-end handler.
    /// </summary>
    public static bool b_ANIMATION = false;

    public static bool b_POINT_BUTTON = true;

    /// <summary>
    /// Must be true for DragRect to start a pull-up drag.
    /// </summary>
    public static bool b_TOP_DRAG_VIEW = true;

    public static string HelpMenu_KEY = "MenuKey";
    public static string HelpTop_KEY = "TopKey";
    public static string Help3D_KEY = "Key_3D";

    /// <summary>
    /// ShowHelp compares stored keys against this value, and helpView and help_3dView store it when
    /// an overlay is dismissed.
    /// </summary>
    public static string HelpVal = "Welcome";

}
