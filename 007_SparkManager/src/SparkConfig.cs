/*
 * Maps a configuration parameter name to its etConfigParameter value with one static method that
 * tests the name against a fixed chain of string literals from top to bottom. The first literal
 * equal to the argument decides the result and ends the search, so at most one branch ever
 * returns. The test is exact, ordinal and case-sensitive, with no trimming or normalising. Any
 * argument that matches none of the literals, null and the empty string included, reaches the
 * closing return of eCONFIG_UNDEFINED. No field is read or written, so the result depends on the
 * argument alone and calls need no particular order.
 */
using System;
namespace SparkManager {

/// <summary>
/// Supported configuration parameters
/// </summary>
public partial class SparkConfig
{
    /// <summary>
    /// Get the configuration enum from the configuration parameter name.
    /// </summary>
    /// <param name="sParameterName">Configuration parameter name.</param>
    /// <returns>Enum type.</returns>
    public static etConfigParameter GetParamEnumFromParamName(string sParameterName)
    {

        // Every branch uses the C# string equality operator, which compares ordinally and returns
        // false rather than throwing when one side is null. A null name therefore fails all 533
        // tests and ends at the final return without an exception. Because the comparison is
        // ordinal it ignores the current culture, so the same input gives the same enum value on
        // every machine and under every regional setting.
        if (sParameterName == "GroupAllocation")
        {
            // Returning straight from the branch stops the chain, so no later literal is compared
            // once a match is found. The position of a name therefore sets its cost: this first
            // name takes one comparison, the last name in the chain takes 533, and an unknown name
            // also takes 533 before it falls through to the fallback.
            return etConfigParameter.eCONFIG_GROUP_ALLOCATION;
        }
        // Equality needs the whole string to match, not a shared ending, so
        // "SignalingProtocolAllocation" and "GroupAllocation" never capture each other although
        // both end in "Allocation". A trailing space, as in "SignalingProtocolAllocation ",
        // changes the length, so the input equals no literal and returns eCONFIG_UNDEFINED.
        if (sParameterName == "SignalingProtocolAllocation")
        {
            return etConfigParameter.eCONFIG_SIGNALING_PROTOCOL_ALLOCATION;
        }
        // The two settings-file names share the prefix "SettingsFile" and the words
        // "SecureDownload", and only a character-for-character match selects one of them. An input
        // such as "SettingsFileSecureDownloadOnly" mixes parts of both, equals neither literal,
        // and returns eCONFIG_UNDEFINED rather than either member.
        if (sParameterName == "SettingsFileSecureDownloadRequired")
        {
            return etConfigParameter.eCONFIG_SETTINGS_FILE_SECURE_DOWNLOAD_REQUIRED;
        }
        if (sParameterName == "SettingsFileAcceptSecureDownloadOnly")
        {
            return etConfigParameter.eCONFIG_SETTINGS_FILE_ACCEPT_SECURE_DOWNLOAD_ONLY;
        }
        // The complete and short-code model identifiers are separate members. An input of
        // "PhoneModelIdentifier" alone is a prefix of both literals but equal to neither, so it
        // passes both branches and reaches the fallback.
        if (sParameterName == "PhoneModelIdentifierComplete")
        {
            return etConfigParameter.eCONFIG_PHONE_MODEL_IDENTIFIER_COMPLETE;
        }
        if (sParameterName == "PhoneModelIdentifierShortCode")
        {
            return etConfigParameter.eCONFIG_PHONE_MODEL_IDENTIFIER_SHORT_CODE;
        }
        // The phone and the printed wired board each have a ComCode and a SerialNumber name, four
        // literals in two pairs. Swapping the prefix selects the other pair:
        // "PrintedWiredBoardSerialNumber" fails this branch and the next two and matches only at
        // its own branch.
        if (sParameterName == "PhoneComCode")
        {
            return etConfigParameter.eCONFIG_PHONE_COM_CODE;
        }
        if (sParameterName == "PhoneSerialNumber")
        {
            return etConfigParameter.eCONFIG_PHONE_SERIAL_NUMBER;
        }
        if (sParameterName == "PrintedWiredBoardComCode")
        {
            return etConfigParameter.eCONFIG_PRINTED_WIRED_BOARD_COM_CODE;
        }
        if (sParameterName == "PrintedWiredBoardSerialNumber")
        {
            return etConfigParameter.eCONFIG_PRINTED_WIRED_BOARD_SERIAL_NUMBER;
        }
        // Acronym casing differs between literals. This one is written "OwnMacAddress", while the
        // address name in the network group is written "OwnIPAddress". Callers must copy each
        // spelling exactly: "OwnMACAddress" and "OwnIpAddress" match nothing and return
        // eCONFIG_UNDEFINED.
        if (sParameterName == "OwnMacAddress")
        {
            return etConfigParameter.eCONFIG_OWN_MAC_ADDRESS;
        }
        // HwVersion and HwGeneration differ only after the shared "Hw" prefix, and each returns
        // its own member. "HWVersion", with a capital W, fails the case-sensitive test and falls
        // through to the fallback.
        if (sParameterName == "HwVersion")
        {
            return etConfigParameter.eCONFIG_HW_VERSION;
        }
        if (sParameterName == "HwGeneration")
        {
            return etConfigParameter.eCONFIG_HW_GENERATION;
        }
        // The literal keeps "Dbm" with a lower-case b and m. An input written "AudioZeroDBmMode"
        // has the same length but differs in case, so it misses this branch.
        if (sParameterName == "AudioZeroDbmMode")
        {
            return etConfigParameter.eCONFIG_AUDIO_ZERO_DBM_MODE;
        }
        // DebugDevToolsEnabled and the later DebugEnabled map to different members. Because only
        // whole strings are compared, "DebugEnabled" never stops here even though both names begin
        // with "Debug" and end with "Enabled".
        if (sParameterName == "DebugDevToolsEnabled")
        {
            return etConfigParameter.eCONFIG_DEBUG_DEV_TOOLS_ENABLED;
        }
        // Member names do not follow one mechanical rule from the literal. "SBM1SwVersion" maps to
        // eCONFIG_SB_M1_SW_VERSION, splitting the capitals into SB and M1. When adding a name,
        // copy the existing literal-to-member pairs rather than deriving the member from the
        // literal. The three SBM names differ only in their digit, and the exact comparison tells
        // them apart.
        if (sParameterName == "SBM1SwVersion")
        {
            return etConfigParameter.eCONFIG_SB_M1_SW_VERSION;
        }
        if (sParameterName == "SBM2SwVersion")
        {
            return etConfigParameter.eCONFIG_SB_M2_SW_VERSION;
        }
        if (sParameterName == "SBM3SwVersion")
        {
            return etConfigParameter.eCONFIG_SB_M3_SW_VERSION;
        }
        // Position in the chain has no effect on which member a name gets, because a branch fires
        // only on full equality and no two of these Provide... literals are equal. Position would
        // matter only if the same literal appeared twice: then the earlier branch would always win
        // and the later one could never be reached.
        if (sParameterName == "ProvideOptionsScreen")
        {
            return etConfigParameter.eCONFIG_PROVIDE_OPTIONS_SCREEN;
        }
        if (sParameterName == "ProvideNetworkInfoScreen")
        {
            return etConfigParameter.eCONFIG_PROVIDE_NETWORK_INFO_SCREEN;
        }
        if (sParameterName == "ProvideLogout")
        {
            return etConfigParameter.eCONFIG_PROVIDE_LOGOUT;
        }
        if (sParameterName == "EnableCallLog")
        {
            return etConfigParameter.eCONFIG_ENABLE_CALL_LOG;
        }
        // "EnableRedial" is a prefix of "EnableRedialList", which is tested next. Because the test
        // is whole-string equality, the order of the two does not matter: "EnableRedialList" fails
        // here as the 23rd comparison and matches on the 24th. Replacing the operator with a
        // prefix test such as StartsWith would make this branch capture both names.
        if (sParameterName == "EnableRedial")
        {
            return etConfigParameter.eCONFIG_ENABLE_REDIAL;
        }
        if (sParameterName == "EnableRedialList")
        {
            return etConfigParameter.eCONFIG_ENABLE_REDIAL_LIST;
        }
        // EnableContacts and EnableModifyContacts share both their first and last words but differ
        // in length, so an input can equal at most one of them and each reaches only its own
        // member.
        if (sParameterName == "EnableContacts")
        {
            return etConfigParameter.eCONFIG_ENABLE_CONTACTS;
        }
        if (sParameterName == "EnableModifyContacts")
        {
            return etConfigParameter.eCONFIG_ENABLE_MODIFY_CONTACTS;
        }
        if (sParameterName == "EnablePresence")
        {
            return etConfigParameter.eCONFIG_ENABLE_PRESENCE;
        }
        // "EnableIM" writes IM in capitals, while the instant messaging names near the end spell
        // the word out as InstantMsg. The two forms map to different members, and "EnableIm"
        // matches neither and returns eCONFIG_UNDEFINED.
        if (sParameterName == "EnableIM")
        {
            return etConfigParameter.eCONFIG_ENABLE_IM;
        }
        if (sParameterName == "ModularMessagingEnabled")
        {
            return etConfigParameter.eCONFIG_MODULAR_MESSAGING_ENABLED;
        }
        // The codec flags mix case: "EnableG711Alaw" has a capital A, while "EnableG711mulaw"
        // keeps mu in lower case. Their members also differ in shape, eCONFIG_ENABLE_G711_ALAW
        // against eCONFIG_ENABLE_G711MULAW, so neither the input spelling nor the member name can
        // be inferred from the other.
        if (sParameterName == "EnableG711Alaw")
        {
            return etConfigParameter.eCONFIG_ENABLE_G711_ALAW;
        }
        // An input of "EnableG711Mulaw" or "EnableG711MuLaw" differs from this literal in case
        // only, so it matches no branch and returns eCONFIG_UNDEFINED.
        if (sParameterName == "EnableG711mulaw")
        {
            return etConfigParameter.eCONFIG_ENABLE_G711MULAW;
        }
        if (sParameterName == "EnableG729")
        {
            return etConfigParameter.eCONFIG_ENABLE_G729;
        }
        // The codec flags are told apart only by their digits, such as G722 against G726. Each
        // digit string must match in full, so "EnableG72" equals none of them and falls through.
        if (sParameterName == "EnableG722")
        {
            return etConfigParameter.eCONFIG_ENABLE_G722;
        }
        if (sParameterName == "EnableG726")
        {
            return etConfigParameter.eCONFIG_ENABLE_G726;
        }
        // Three separate video names map to their own members: this one, ProvideVideoOption and
        // UserEnableVideo. "UserEnableVideo" does not stop here, because equality needs the whole
        // string and not just a shared ending.
        if (sParameterName == "EnableVideo")
        {
            return etConfigParameter.eCONFIG_ENABLE_VIDEO;
        }
        if (sParameterName == "ProvideExchangeCalendar")
        {
            return etConfigParameter.eCONFIG_PROVIDE_EXCHANGE_CALENDAR;
        }
        if (sParameterName == "ProvideExchangeContacts")
        {
            return etConfigParameter.eCONFIG_PROVIDE_EXCHANGE_CONTACTS;
        }
        if (sParameterName == "ProvideVideoOption")
        {
            return etConfigParameter.eCONFIG_PROVIDE_VIDEO_OPTION;
        }
        // The two phone-screen names differ only in their last word, Call against Alert. An input
        // ending in any other word, such as "ShowPhoneScreenOnRing", equals neither and reaches
        // the fallback.
        if (sParameterName == "ShowPhoneScreenOnCall")
        {
            return etConfigParameter.eCONFIG_SHOW_PHONE_SCREEN_ON_CALL;
        }
        if (sParameterName == "ShowPhoneScreenOnAlert")
        {
            return etConfigParameter.eCONFIG_SHOW_PHONE_SCREEN_ON_ALERT;
        }
        if (sParameterName == "DisplayCallTimers")
        {
            return etConfigParameter.eCONFIG_DISPLAY_CALL_TIMERS;
        }
        if (sParameterName == "UseVisualAlerting")
        {
            return etConfigParameter.eCONFIG_USE_VISUAL_ALERTING;
        }
        // UseMuteAlerting and MuteAlertingBlock share the words "MuteAlerting" in different
        // positions. Only the full literal counts, so neither name captures the other.
        if (sParameterName == "UseMuteAlerting")
        {
            return etConfigParameter.eCONFIG_USE_MUTE_ALERTING;
        }
        if (sParameterName == "MuteAlertingBlock")
        {
            return etConfigParameter.eCONFIG_MUTE_ALERTING_BLOCK;
        }
        if (sParameterName == "EffectOfRedialButton")
        {
            return etConfigParameter.eCONFIG_EFFECT_OF_REDIAL_BUTTON;
        }
        if (sParameterName == "DefaultAudioPath")
        {
            return etConfigParameter.eCONFIG_DEFAULT_AUDIO_PATH;
        }
        if (sParameterName == "AutoAnswerMode")
        {
            return etConfigParameter.eCONFIG_AUTO_ANSWER_MODE;
        }
        if (sParameterName == "BacklightOffTimer")
        {
            return etConfigParameter.eCONFIG_BACKLIGHT_OFF_TIMER;
        }
        if (sParameterName == "ButtonClicksEnabled")
        {
            return etConfigParameter.eCONFIG_BUTTON_CLICKS_ENABLED;
        }
        // The literal is "ErrortoneEnabled" with a lower-case t, and its member
        // eCONFIG_ERRORTONE_ENABLED treats it as one word. An input of "ErrorToneEnabled" differs
        // in the case of one character and returns eCONFIG_UNDEFINED.
        if (sParameterName == "ErrortoneEnabled")
        {
            return etConfigParameter.eCONFIG_ERRORTONE_ENABLED;
        }
        if (sParameterName == "PersonalRingTonePattern")
        {
            return etConfigParameter.eCONFIG_PERSONAL_RING_TONE_PATTERN;
        }
        // CallPickupRingType and CallPickupIndication share the "CallPickup" prefix but map to
        // separate members. A bare "CallPickup" equals neither.
        if (sParameterName == "CallPickupRingType")
        {
            return etConfigParameter.eCONFIG_CALL_PICKUP_RING_TYPE;
        }
        if (sParameterName == "CallPickupIndication")
        {
            return etConfigParameter.eCONFIG_CALL_PICKUP_INDICATION;
        }
        // The handsfree and headset operational modes are separate members. Their literals differ
        // in the device word only, which must be spelled exactly as shown.
        if (sParameterName == "HandsfreeOperationalMode")
        {
            return etConfigParameter.eCONFIG_HANDSFREE_OPERATIONAL_MODE;
        }
        if (sParameterName == "HeadsetOperationalMode")
        {
            return etConfigParameter.eCONFIG_HEADSET_OPERATIONAL_MODE;
        }
        if (sParameterName == "AudioAlertMode")
        {
            return etConfigParameter.eCONFIG_AUDIO_ALERT_MODE;
        }
        if (sParameterName == "MaxSessionAppearances")
        {
            return etConfigParameter.eCONFIG_MAX_SESSION_APPEARANCES;
        }
        if (sParameterName == "EnableAlphanumericDialing")
        {
            return etConfigParameter.eCONFIG_ENABLE_ALPHANUMERIC_DIALING;
        }
        if (sParameterName == "ProvideEditedDialing")
        {
            return etConfigParameter.eCONFIG_PROVIDE_EDITED_DIALING;
        }
        if (sParameterName == "CraftProcedureRestrictions")
        {
            return etConfigParameter.eCONFIG_CRAFT_PROCEDURE_RESTRICTIONS;
        }
        if (sParameterName == "EnhancedLocalDialingEnabled")
        {
            return etConfigParameter.eCONFIG_ENHANCED_LOCAL_DIALING_ENABLED;
        }
        if (sParameterName == "CallTypeDigitConversionSupport")
        {
            return etConfigParameter.eCONFIG_CALL_TYPE_DIGIT_CONVERSION_SUPPORT;
        }
        // "SendDtmfType" writes Dtmf in mixed case, while DTMFPayloadType further down is all
        // capitals. Each name must be passed exactly as written: "SendDTMFType" and
        // "DtmfPayloadType" both return eCONFIG_UNDEFINED.
        if (sParameterName == "SendDtmfType")
        {
            return etConfigParameter.eCONFIG_SEND_DTMF_TYPE;
        }
        if (sParameterName == "ActivateAutoHold")
        {
            return etConfigParameter.eCONFIG_ACTIVATE_AUTO_HOLD;
        }
        if (sParameterName == "AdditionalForwardingFeatures")
        {
            return etConfigParameter.eCONFIG_ADDITIONAL_FORWARDING_FEATURES;
        }
        if (sParameterName == "PhoneScreenExtURL")
        {
            return etConfigParameter.eCONFIG_PHONE_SCREEN_EXT_URL;
        }
        if (sParameterName == "MaxLocalConferenceParties")
        {
            return etConfigParameter.eCONFIG_MAX_LOCAL_CONFERENCE_PARTIES;
        }
        if (sParameterName == "ConferenceType")
        {
            return etConfigParameter.eCONFIG_CONFERENCE_TYPE;
        }
        // These two long names differ only in the word Call against Bridged in the middle. The
        // comparison reads each name whole, so an input must carry the right middle word to reach
        // its member.
        if (sParameterName == "SelectRingingCallAppearanceOnOffHook")
        {
            return etConfigParameter.eCONFIG_SELECT_RINGING_CALL_APPEARANCE_ON_OFF_HOOK;
        }
        if (sParameterName == "SelectRingingBridgedAppearanceOnOffHook")
        {
            return etConfigParameter.eCONFIG_SELECT_RINGING_BRIDGED_APPEARANCE_ON_OFF_HOOK;
        }
        if (sParameterName == "VisitingUserMode")
        {
            return etConfigParameter.eCONFIG_VISITING_USER_MODE;
        }
        if (sParameterName == "QuickLoginStatus")
        {
            return etConfigParameter.eCONFIG_QUICK_LOGIN_STATUS;
        }
        // The CallFwd names come in Addr and Active pairs for All, Busy and NoAns. They are a
        // separate family from the CallForward names further down: "CallForwardAddress" never
        // matches here and returns eCONFIG_CALL_FORWARD_ADDRESS from its own branch, not any
        // CALL_FWD member.
        if (sParameterName == "CallFwdAllAddr")
        {
            return etConfigParameter.eCONFIG_CALL_FWD_ALL_ADDR;
        }
        if (sParameterName == "CallFwdAllActive")
        {
            return etConfigParameter.eCONFIG_CALL_FWD_ALL_ACTIVE;
        }
        if (sParameterName == "CallFwdBusyAddr")
        {
            return etConfigParameter.eCONFIG_CALL_FWD_BUSY_ADDR;
        }
        if (sParameterName == "CallFwdBusyActive")
        {
            return etConfigParameter.eCONFIG_CALL_FWD_BUSY_ACTIVE;
        }
        if (sParameterName == "CallFwdNoAnsAddr")
        {
            return etConfigParameter.eCONFIG_CALL_FWD_NO_ANS_ADDR;
        }
        if (sParameterName == "CallFwdNoAnsActive")
        {
            return etConfigParameter.eCONFIG_CALL_FWD_NO_ANS_ACTIVE;
        }
        if (sParameterName == "IngressDtmfVolLevel")
        {
            return etConfigParameter.eCONFIG_INGRESS_DTMF_VOL_LEVEL;
        }
        // The per-device names spell the acronym "Agc", as do AgcComfortLevel, AgcRecoverySpeed
        // and AgcAttackSpeed, but AGCMode uses capitals. As a result "AGCForHandset" and "AgcMode"
        // both return eCONFIG_UNDEFINED.
        if (sParameterName == "AgcForHandset")
        {
            return etConfigParameter.eCONFIG_AGC_FOR_HANDSET;
        }
        if (sParameterName == "AgcForHeadset")
        {
            return etConfigParameter.eCONFIG_AGC_FOR_HEADSET;
        }
        if (sParameterName == "AgcForSpeaker")
        {
            return etConfigParameter.eCONFIG_AGC_FOR_SPEAKER;
        }
        if (sParameterName == "AudioEnvironmentSelectionIndex")
        {
            return etConfigParameter.eCONFIG_AUDIO_ENVIRONMENT_SELECTION_INDEX;
        }
        // In the two sidetone names the device word comes last. "SidetoneSettingsSpeaker" follows
        // the same pattern but equals no literal, so it reaches the fallback.
        if (sParameterName == "SidetoneSettingsHeadset")
        {
            return etConfigParameter.eCONFIG_SIDETONE_SETTINGS_HEADSET;
        }
        if (sParameterName == "SidetoneSettingsHandset")
        {
            return etConfigParameter.eCONFIG_SIDETONE_SETTINGS_HANDSET;
        }
        if (sParameterName == "RedirectTone")
        {
            return etConfigParameter.eCONFIG_REDIRECT_TONE;
        }
        // "SipUserDisplayname" ends in a lower-case n, while the next literal "UserDisplayName"
        // uses a capital N, and the two map to different members. "SipUserDisplayName" matches
        // neither: it fails here on case and fails the next test because its length differs.
        if (sParameterName == "SipUserDisplayname")
        {
            return etConfigParameter.eCONFIG_SIP_USER_DISPLAYNAME;
        }
        if (sParameterName == "UserDisplayName")
        {
            return etConfigParameter.eCONFIG_USER_DISPLAY_NAME;
        }
        if (sParameterName == "Favorites")
        {
            return etConfigParameter.eCONFIG_FAVORITES;
        }
        if (sParameterName == "PersonalLabels")
        {
            return etConfigParameter.eCONFIG_PERSONAL_LABELS;
        }
        if (sParameterName == "CngLabel")
        {
            return etConfigParameter.eCONFIG_CNG_LABEL;
        }
        if (sParameterName == "DisplayBrightness")
        {
            return etConfigParameter.eCONFIG_DISPLAY_BRIGHTNESS;
        }
        // The brightness and contrast names number the button modules with the digits 1 to 3,
        // while the connect names further down spell them out as One, Two and Three.
        // "Module1Connect" and "ButtonModuleOneBrightness" both fall through to eCONFIG_UNDEFINED.
        if (sParameterName == "ButtonModule1Brightness")
        {
            return etConfigParameter.eCONFIG_BUTTON_MODULE1_BRIGHTNESS;
        }
        if (sParameterName == "ButtonModule2Brightness")
        {
            return etConfigParameter.eCONFIG_BUTTON_MODULE2_BRIGHTNESS;
        }
        if (sParameterName == "ButtonModule3Brightness")
        {
            return etConfigParameter.eCONFIG_BUTTON_MODULE3_BRIGHTNESS;
        }
        if (sParameterName == "DisplayContrast")
        {
            return etConfigParameter.eCONFIG_DISPLAY_CONTRAST;
        }
        if (sParameterName == "ButtonModule1Contrast")
        {
            return etConfigParameter.eCONFIG_BUTTON_MODULE1_CONTRAST;
        }
        if (sParameterName == "ButtonModule2Contrast")
        {
            return etConfigParameter.eCONFIG_BUTTON_MODULE2_CONTRAST;
        }
        if (sParameterName == "ButtonModule3Contrast")
        {
            return etConfigParameter.eCONFIG_BUTTON_MODULE3_CONTRAST;
        }
        // The plural names Skins and Logos are separate members from CurrentSkin and CurrentLogo.
        // "Skin" or "Logo" without the s matches none of the four.
        if (sParameterName == "Skins")
        {
            return etConfigParameter.eCONFIG_SKINS;
        }
        if (sParameterName == "CurrentSkin")
        {
            return etConfigParameter.eCONFIG_CURRENT_SKIN;
        }
        if (sParameterName == "Logos")
        {
            return etConfigParameter.eCONFIG_LOGOS;
        }
        if (sParameterName == "CurrentLogo")
        {
            return etConfigParameter.eCONFIG_CURRENT_LOGO;
        }
        if (sParameterName == "CurrentContent")
        {
            return etConfigParameter.eCONFIG_CURRENT_CONTENT;
        }
        // CraftMenuDisplayASTOption keeps AST in capitals and maps to
        // eCONFIG_CRAFT_MENU_DISPLAY_AST_OPTION. The same capital spelling holds for
        // ASTConfirmationTimer, ASTFeatureTimeoutValue and PreviouslyInAST, so
        // "CraftMenuDisplayAstOption" misses.
        if (sParameterName == "CraftMenuDisplayASTOption")
        {
            return etConfigParameter.eCONFIG_CRAFT_MENU_DISPLAY_AST_OPTION;
        }
        if (sParameterName == "ModuleOneConnect")
        {
            return etConfigParameter.eCONFIG_MODULE_ONE_CONNECT;
        }
        if (sParameterName == "ModuleTwoConnect")
        {
            return etConfigParameter.eCONFIG_MODULE_TWO_CONNECT;
        }
        if (sParameterName == "ModuleThreeConnect")
        {
            return etConfigParameter.eCONFIG_MODULE_THREE_CONNECT;
        }
        // DisplayNameNumber and the later UserDisplayName share the words "Display" and "Name" in
        // a different order. Whole-string equality keeps them apart.
        if (sParameterName == "DisplayNameNumber")
        {
            return etConfigParameter.eCONFIG_DISPLAY_NAME_NUMBER;
        }
        if (sParameterName == "SystemLanguageFile")
        {
            return etConfigParameter.eCONFIG_SYSTEM_LANGUAGE_FILE;
        }
        if (sParameterName == "UserPreferredLanguage")
        {
            return etConfigParameter.eCONFIG_USER_PREFERRED_LANGUAGE;
        }
        // LanguageFileInUse and LanguageInUse differ by the word "File". LanguagesResourceList,
        // with a plural, and LanguageFileResourceList differ in the same way. An input such as
        // "LanguageResourceList" equals none of them and returns eCONFIG_UNDEFINED.
        if (sParameterName == "LanguageFileInUse")
        {
            return etConfigParameter.eCONFIG_LANGUAGE_FILE_IN_USE;
        }
        if (sParameterName == "LanguageInUse")
        {
            return etConfigParameter.eCONFIG_LANGUAGE_IN_USE;
        }
        if (sParameterName == "BuiltinLanguageSelectable")
        {
            return etConfigParameter.eCONFIG_BUILTIN_LANGUAGE_SELECTABLE;
        }
        if (sParameterName == "LanguagesResourceList")
        {
            return etConfigParameter.eCONFIG_LANGUAGES_RESOURCE_LIST;
        }
        if (sParameterName == "LanguageFileResourceList")
        {
            return etConfigParameter.eCONFIG_LANGUAGE_FILE_RESOURCE_LIST;
        }
        if (sParameterName == "Country")
        {
            return etConfigParameter.eCONFIG_COUNTRY;
        }
        if (sParameterName == "InputMethod")
        {
            return etConfigParameter.eCONFIG_INPUT_METHOD;
        }
        // FontInUse and the later LanguageFont are separate members. "LanguageFontInUse" combines
        // the two but equals neither literal.
        if (sParameterName == "FontInUse")
        {
            return etConfigParameter.eCONFIG_FONT_IN_USE;
        }
        if (sParameterName == "MaxNumberOfAdditionalLanguages")
        {
            return etConfigParameter.eCONFIG_MAX_NUMBER_OF_ADDITIONAL_LANGUAGES;
        }
        if (sParameterName == "LanguageDirection")
        {
            return etConfigParameter.eCONFIG_LANGUAGE_DIRECTION;
        }
        if (sParameterName == "DateFormat")
        {
            return etConfigParameter.eCONFIG_DATE_FORMAT;
        }
        if (sParameterName == "TimeFormat")
        {
            return etConfigParameter.eCONFIG_TIME_FORMAT;
        }
        // The time names are plain literals like all the others, and the method never reads or
        // interprets a value here. "OffsetToGmtTime" must match in its own casing, so
        // "OffsetToGMTTime" falls through.
        if (sParameterName == "OffsetToGmtTime")
        {
            return etConfigParameter.eCONFIG_OFFSET_TO_GMT_TIME;
        }
        if (sParameterName == "DaylightSavingSettingMode")
        {
            return etConfigParameter.eCONFIG_DAYLIGHT_SAVING_SETTING_MODE;
        }
        if (sParameterName == "DaylightSavingTimeOffset")
        {
            return etConfigParameter.eCONFIG_DAYLIGHT_SAVING_TIME_OFFSET;
        }
        // DaylightSavingTimeStart and DaylightSavingTimeStop differ only in their last three
        // letters. The ordinal comparison reads up to the first differing character, so
        // "DaylightSavingTimeSt" equals neither.
        if (sParameterName == "DaylightSavingTimeStart")
        {
            return etConfigParameter.eCONFIG_DAYLIGHT_SAVING_TIME_START;
        }
        if (sParameterName == "DaylightSavingTimeStop")
        {
            return etConfigParameter.eCONFIG_DAYLIGHT_SAVING_TIME_STOP;
        }
        // "OwnIPAddress" and "VirtualIPAddress" spell IP in capitals, unlike "OwnMacAddress" and
        // the later "FarEndAudioIpAddress". Each literal has to be matched in its own casing.
        if (sParameterName == "OwnIPAddress")
        {
            return etConfigParameter.eCONFIG_OWN_IP_ADDRESS;
        }
        if (sParameterName == "VirtualIPAddress")
        {
            return etConfigParameter.eCONFIG_VIRTUAL_IP_ADDRESS;
        }
        if (sParameterName == "DefaultGatewayAddressList")
        {
            return etConfigParameter.eCONFIG_DEFAULT_GATEWAY_ADDRESS_LIST;
        }
        if (sParameterName == "RouterInUse")
        {
            return etConfigParameter.eCONFIG_ROUTER_IN_USE;
        }
        if (sParameterName == "SubnetMask")
        {
            return etConfigParameter.eCONFIG_SUBNET_MASK;
        }
        // "UseDHCP" writes DHCP in capitals, while the three names after it begin with "Dhcp".
        // Each form works only where it appears, so "UseDhcp" and "DHCPChaddrFieldNumber" both
        // return eCONFIG_UNDEFINED.
        if (sParameterName == "UseDHCP")
        {
            return etConfigParameter.eCONFIG_USE_DHCP;
        }
        if (sParameterName == "DhcpChaddrFieldNumber")
        {
            return etConfigParameter.eCONFIG_DHCP_CHADDR_FIELD_NUMBER;
        }
        if (sParameterName == "DhcpSiteSpecificOptionNumber")
        {
            return etConfigParameter.eCONFIG_DHCP_SITE_SPECIFIC_OPTION_NUMBER;
        }
        if (sParameterName == "DhcpLeaseViolationFlag")
        {
            return etConfigParameter.eCONFIG_DHCP_LEASE_VIOLATION_FLAG;
        }
        if (sParameterName == "IcmpDestUnreachableGeneration")
        {
            return etConfigParameter.eCONFIG_ICMP_DEST_UNREACHABLE_GENERATION;
        }
        if (sParameterName == "IcmpRedirectProcessing")
        {
            return etConfigParameter.eCONFIG_ICMP_REDIRECT_PROCESSING;
        }
        if (sParameterName == "MTUSize")
        {
            return etConfigParameter.eCONFIG_MTU_SIZE;
        }
        if (sParameterName == "ReUseIPAddress")
        {
            return etConfigParameter.eCONFIG_RE_USE_IP_ADDRESS;
        }
        if (sParameterName == "ReUseSubnetMask")
        {
            return etConfigParameter.eCONFIG_RE_USE_SUBNET_MASK;
        }
        if (sParameterName == "ReUseRoutersList")
        {
            return etConfigParameter.eCONFIG_RE_USE_ROUTERS_LIST;
        }
        if (sParameterName == "ReUseRouterInUse")
        {
            return etConfigParameter.eCONFIG_RE_USE_ROUTER_IN_USE;
        }
        // "ReUse" on its own comes after the four longer ReUse... names and before ReUseTimer.
        // Whole-string equality makes that order harmless: "ReUse" fails the four longer literals
        // and matches as the 145th comparison, and "ReUseTimer" fails here and matches as the
        // 146th.
        if (sParameterName == "ReUse")
        {
            return etConfigParameter.eCONFIG_RE_USE;
        }
        if (sParameterName == "ReUseTimer")
        {
            return etConfigParameter.eCONFIG_RE_USE_TIMER;
        }
        if (sParameterName == "Ethernet1InterfaceStatus")
        {
            return etConfigParameter.eCONFIG_ETHERNET1_INTERFACE_STATUS;
        }
        if (sParameterName == "Ethernet2InterfaceStatus")
        {
            return etConfigParameter.eCONFIG_ETHERNET2_INTERFACE_STATUS;
        }
        // "PoEConservationSupport" maps to eCONFIG_PO_E_CONSERVATION_SUPPORT, splitting PoE into
        // PO and E. This is another case where the member cannot be derived from the literal by
        // one rule.
        if (sParameterName == "PoEConservationSupport")
        {
            return etConfigParameter.eCONFIG_PO_E_CONSERVATION_SUPPORT;
        }
        if (sParameterName == "PoEConservationMode")
        {
            return etConfigParameter.eCONFIG_PO_E_CONSERVATION_MODE;
        }
        if (sParameterName == "Layer2PriorityForAudio")
        {
            return etConfigParameter.eCONFIG_LAYER2_PRIORITY_FOR_AUDIO;
        }
        // This literal spells "Signalling" with two l's, while DscpForSignaling just below and the
        // other Signaling names use one. "Layer2PriorityForSignaling" and "DscpForSignalling"
        // therefore match nothing and return eCONFIG_UNDEFINED.
        if (sParameterName == "Layer2PriorityForSignalling")
        {
            return etConfigParameter.eCONFIG_LAYER2_PRIORITY_FOR_SIGNALLING;
        }
        if (sParameterName == "DscpForAudio")
        {
            return etConfigParameter.eCONFIG_DSCP_FOR_AUDIO;
        }
        if (sParameterName == "DscpForSignaling")
        {
            return etConfigParameter.eCONFIG_DSCP_FOR_SIGNALING;
        }
        // "Layer2QosMode" writes Qos in mixed case, while VideoEnableQOS near the end uses
        // capitals. Each is reached only with its own casing.
        if (sParameterName == "Layer2QosMode")
        {
            return etConfigParameter.eCONFIG_LAYER2_QOS_MODE;
        }
        // "VlanId" is a prefix of VlanIdInitValue and VlanIdInUse. Under exact equality each of
        // the three reaches only its own branch: "VlanIdInUse" fails this test and the six after
        // it before it matches.
        if (sParameterName == "VlanId")
        {
            return etConfigParameter.eCONFIG_VLAN_ID;
        }
        if (sParameterName == "VlanIdInitValue")
        {
            return etConfigParameter.eCONFIG_VLAN_ID_INIT_VALUE;
        }
        if (sParameterName == "VlanTestTimer")
        {
            return etConfigParameter.eCONFIG_VLAN_TEST_TIMER;
        }
        if (sParameterName == "Ethernet2InterfaceVlanSeparation")
        {
            return etConfigParameter.eCONFIG_ETHERNET2_INTERFACE_VLAN_SEPARATION;
        }
        // Ethernet2InterfaceVlanId ends with the same "VlanId" as the earlier literal but starts
        // differently, so neither string equals the other and each keeps its own member.
        if (sParameterName == "Ethernet2InterfaceVlanId")
        {
            return etConfigParameter.eCONFIG_ETHERNET2_INTERFACE_VLAN_ID;
        }
        if (sParameterName == "Ethernet2InterfacePriority")
        {
            return etConfigParameter.eCONFIG_ETHERNET2_INTERFACE_PRIORITY;
        }
        if (sParameterName == "LayerQosTaggingStatus")
        {
            return etConfigParameter.eCONFIG_LAYER_QOS_TAGGING_STATUS;
        }
        if (sParameterName == "VlanIdInUse")
        {
            return etConfigParameter.eCONFIG_VLAN_ID_IN_USE;
        }
        // ReUseLayerQosTaggingStatus and LayerQosTaggingStatus share everything after the "ReUse"
        // prefix. Being unequal strings, each reaches only its own member.
        if (sParameterName == "ReUseLayerQosTaggingStatus")
        {
            return etConfigParameter.eCONFIG_RE_USE_LAYER_QOS_TAGGING_STATUS;
        }
        if (sParameterName == "VlanList")
        {
            return etConfigParameter.eCONFIG_VLAN_LIST;
        }
        // The Dot1x names keep a lower-case x, so "Dot1XStatus" misses. Dot1xEAPMethods also keeps
        // EAP in capitals and maps to eCONFIG_DOT1X_EAP_METHODS.
        if (sParameterName == "Dot1xStatus")
        {
            return etConfigParameter.eCONFIG_DOT1X_STATUS;
        }
        if (sParameterName == "Dot1xMode")
        {
            return etConfigParameter.eCONFIG_DOT1X_MODE;
        }
        if (sParameterName == "Dot1xIdentifier")
        {
            return etConfigParameter.eCONFIG_DOT1X_IDENTIFIER;
        }
        if (sParameterName == "Dot1xPassword")
        {
            return etConfigParameter.eCONFIG_DOT1X_PASSWORD;
        }
        if (sParameterName == "Dot1xEAPMethods")
        {
            return etConfigParameter.eCONFIG_DOT1X_EAP_METHODS;
        }
        // ApplicationNameToExecute and ApplicationNameInUse share the "ApplicationName" prefix.
        // Only the full literal selects a member, so "ApplicationName" alone falls through.
        if (sParameterName == "ApplicationNameToExecute")
        {
            return etConfigParameter.eCONFIG_APPLICATION_NAME_TO_EXECUTE;
        }
        if (sParameterName == "ApplicationNameInUse")
        {
            return etConfigParameter.eCONFIG_APPLICATION_NAME_IN_USE;
        }
        if (sParameterName == "BackupSoftwareName")
        {
            return etConfigParameter.eCONFIG_BACKUP_SOFTWARE_NAME;
        }
        if (sParameterName == "UpgradeFileName")
        {
            return etConfigParameter.eCONFIG_UPGRADE_FILE_NAME;
        }
        // Many services here come as a List name and an InUse name, such as DnsServerList and
        // DnsServerInUse. Each name of a pair returns its own member, and the method relates the
        // two in no way.
        if (sParameterName == "DnsServerList")
        {
            return etConfigParameter.eCONFIG_DNS_SERVER_LIST;
        }
        if (sParameterName == "DnsServerInUse")
        {
            return etConfigParameter.eCONFIG_DNS_SERVER_IN_USE;
        }
        if (sParameterName == "DnsDomain")
        {
            return etConfigParameter.eCONFIG_DNS_DOMAIN;
        }
        if (sParameterName == "EnablePpmSipProxy")
        {
            return etConfigParameter.eCONFIG_ENABLE_PPM_SIP_PROXY;
        }
        // The file-server group crosses two transports, Http and Tls, with four roles each: List,
        // InUse, Directory and Port. Exchanging the transport word selects the other member, so
        // "PortForTlsDownload" never returns the Http port member.
        if (sParameterName == "FileServerHttpDownloadList")
        {
            return etConfigParameter.eCONFIG_FILE_SERVER_HTTP_DOWNLOAD_LIST;
        }
        if (sParameterName == "FileServerHttpDownloadInUse")
        {
            return etConfigParameter.eCONFIG_FILE_SERVER_HTTP_DOWNLOAD_IN_USE;
        }
        if (sParameterName == "FileServerTlsDownloadList")
        {
            return etConfigParameter.eCONFIG_FILE_SERVER_TLS_DOWNLOAD_LIST;
        }
        if (sParameterName == "FileServerTlsDownloadInUse")
        {
            return etConfigParameter.eCONFIG_FILE_SERVER_TLS_DOWNLOAD_IN_USE;
        }
        if (sParameterName == "DirectoryForHttpDownload")
        {
            return etConfigParameter.eCONFIG_DIRECTORY_FOR_HTTP_DOWNLOAD;
        }
        if (sParameterName == "DirectoryForTlsDownload")
        {
            return etConfigParameter.eCONFIG_DIRECTORY_FOR_TLS_DOWNLOAD;
        }
        if (sParameterName == "PortForHttpDownload")
        {
            return etConfigParameter.eCONFIG_PORT_FOR_HTTP_DOWNLOAD;
        }
        if (sParameterName == "PortForTlsDownload")
        {
            return etConfigParameter.eCONFIG_PORT_FOR_TLS_DOWNLOAD;
        }
        if (sParameterName == "ConfigurationServerList")
        {
            return etConfigParameter.eCONFIG_CONFIGURATION_SERVER_LIST;
        }
        if (sParameterName == "ConfigurationServerInUse")
        {
            return etConfigParameter.eCONFIG_CONFIGURATION_SERVER_IN_USE;
        }
        // SipRegProxyPolicy abbreviates Registrar as "Reg", while its neighbours spell it out.
        // "SipRegistrarProxyPolicy" therefore equals no literal.
        if (sParameterName == "SipRegistrarList")
        {
            return etConfigParameter.eCONFIG_SIP_REGISTRAR_LIST;
        }
        if (sParameterName == "SipRegProxyPolicy")
        {
            return etConfigParameter.eCONFIG_SIP_REG_PROXY_POLICY;
        }
        if (sParameterName == "SipRegistrarInUse")
        {
            return etConfigParameter.eCONFIG_SIP_REGISTRAR_IN_USE;
        }
        if (sParameterName == "SipProxyServerList")
        {
            return etConfigParameter.eCONFIG_SIP_PROXY_SERVER_LIST;
        }
        if (sParameterName == "SipControllerList")
        {
            return etConfigParameter.eCONFIG_SIP_CONTROLLER_LIST;
        }
        // PermSipControllerList ends with the whole of SipControllerList. Because equality covers
        // the full string, the shorter input cannot match here, and this literal cannot match
        // there.
        if (sParameterName == "PermSipControllerList")
        {
            return etConfigParameter.eCONFIG_PERM_SIP_CONTROLLER_LIST;
        }
        if (sParameterName == "SipProxyServerInUse")
        {
            return etConfigParameter.eCONFIG_SIP_PROXY_SERVER_IN_USE;
        }
        if (sParameterName == "SipProxyServerVersion")
        {
            return etConfigParameter.eCONFIG_SIP_PROXY_SERVER_VERSION;
        }
        if (sParameterName == "SipDomain")
        {
            return etConfigParameter.eCONFIG_SIP_DOMAIN;
        }
        // DefaultSipPort is a prefix of DefaultSipPortSecure, which is tested next. As with the
        // other prefix pairs, "DefaultSipPortSecure" fails this comparison on length and matches
        // on the following one.
        if (sParameterName == "DefaultSipPort")
        {
            return etConfigParameter.eCONFIG_DEFAULT_SIP_PORT;
        }
        if (sParameterName == "DefaultSipPortSecure")
        {
            return etConfigParameter.eCONFIG_DEFAULT_SIP_PORT_SECURE;
        }
        // The presence, message waiting, music on hold, time and messaging servers all follow the
        // List and InUse pattern. A name that drops the "Server" word, such as "PresenceList",
        // matches nothing.
        if (sParameterName == "PresenceServerList")
        {
            return etConfigParameter.eCONFIG_PRESENCE_SERVER_LIST;
        }
        if (sParameterName == "PresenceServerInUse")
        {
            return etConfigParameter.eCONFIG_PRESENCE_SERVER_IN_USE;
        }
        if (sParameterName == "MessageWaitingIndServerList")
        {
            return etConfigParameter.eCONFIG_MESSAGE_WAITING_IND_SERVER_LIST;
        }
        if (sParameterName == "MessageWaitingIndServerInUse")
        {
            return etConfigParameter.eCONFIG_MESSAGE_WAITING_IND_SERVER_IN_USE;
        }
        if (sParameterName == "MusicOnHoldServerList")
        {
            return etConfigParameter.eCONFIG_MUSIC_ON_HOLD_SERVER_LIST;
        }
        if (sParameterName == "MusicOnHoldServerInUse")
        {
            return etConfigParameter.eCONFIG_MUSIC_ON_HOLD_SERVER_IN_USE;
        }
        if (sParameterName == "SntpServerList")
        {
            return etConfigParameter.eCONFIG_SNTP_SERVER_LIST;
        }
        if (sParameterName == "SntpServerInUse")
        {
            return etConfigParameter.eCONFIG_SNTP_SERVER_IN_USE;
        }
        if (sParameterName == "ModularMessagingServerList")
        {
            return etConfigParameter.eCONFIG_MODULAR_MESSAGING_SERVER_LIST;
        }
        if (sParameterName == "ModularMessagingServerInUse")
        {
            return etConfigParameter.eCONFIG_MODULAR_MESSAGING_SERVER_IN_USE;
        }
        // DefaultModularMessagingServerPort is a separate member from the List and InUse names
        // above it. Only this exact spelling, with the "Default" prefix, reaches it.
        if (sParameterName == "DefaultModularMessagingServerPort")
        {
            return etConfigParameter.eCONFIG_DEFAULT_MODULAR_MESSAGING_SERVER_PORT;
        }
        // "SysLogServerAddress" capitalises the L, as do SysLogEnabled and SysLogLevel further
        // down. "SyslogServerAddress" differs only in that letter's case and returns
        // eCONFIG_UNDEFINED.
        if (sParameterName == "SysLogServerAddress")
        {
            return etConfigParameter.eCONFIG_SYS_LOG_SERVER_ADDRESS;
        }
        if (sParameterName == "RtcpMonitoringIpAddress")
        {
            return etConfigParameter.eCONFIG_RTCP_MONITORING_IP_ADDRESS;
        }
        if (sParameterName == "RtcpMonitoringPortNumber")
        {
            return etConfigParameter.eCONFIG_RTCP_MONITORING_PORT_NUMBER;
        }
        if (sParameterName == "ExchangeServerList")
        {
            return etConfigParameter.eCONFIG_EXCHANGE_SERVER_LIST;
        }
        if (sParameterName == "ExchangeServerInUse")
        {
            return etConfigParameter.eCONFIG_EXCHANGE_SERVER_IN_USE;
        }
        // The Cna names write the acronym in mixed case. "CNAServerList" has the same length as
        // the literal but differs in case, so it misses.
        if (sParameterName == "CnaServerList")
        {
            return etConfigParameter.eCONFIG_CNA_SERVER_LIST;
        }
        if (sParameterName == "CnaServerInUse")
        {
            return etConfigParameter.eCONFIG_CNA_SERVER_IN_USE;
        }
        if (sParameterName == "CnaRegistrationPort")
        {
            return etConfigParameter.eCONFIG_CNA_REGISTRATION_PORT;
        }
        if (sParameterName == "ConferenceServerUri")
        {
            return etConfigParameter.eCONFIG_CONFERENCE_SERVER_URI;
        }
        if (sParameterName == "ConferenceServerInUse")
        {
            return etConfigParameter.eCONFIG_CONFERENCE_SERVER_IN_USE;
        }
        if (sParameterName == "ExtendRingTone")
        {
            return etConfigParameter.eCONFIG_EXTEND_RING_TONE;
        }
        // "TPSAddressList" keeps TPS in capitals and maps to eCONFIG_TPS_ADDRESS_LIST.
        // "TpsAddressList" falls through to the fallback.
        if (sParameterName == "TPSAddressList")
        {
            return etConfigParameter.eCONFIG_TPS_ADDRESS_LIST;
        }
        if (sParameterName == "PushSubscriptionList")
        {
            return etConfigParameter.eCONFIG_PUSH_SUBSCRIPTION_LIST;
        }
        if (sParameterName == "PushPort")
        {
            return etConfigParameter.eCONFIG_PUSH_PORT;
        }
        if (sParameterName == "PushCapability")
        {
            return etConfigParameter.eCONFIG_PUSH_CAPABILITY;
        }
        // ProxyServiceVersion and SipProxyServerVersion are separate members. They share the words
        // Proxy and Version, but neither string equals the other.
        if (sParameterName == "ProxyServiceVersion")
        {
            return etConfigParameter.eCONFIG_PROXY_SERVICE_VERSION;
        }
        if (sParameterName == "PrimaryProxyEnvironment")
        {
            return etConfigParameter.eCONFIG_PRIMARY_PROXY_ENVIRONMENT;
        }
        if (sParameterName == "RegistrationWindow")
        {
            return etConfigParameter.eCONFIG_REGISTRATION_WINDOW;
        }
        if (sParameterName == "DialPlanInNonPpmFormat")
        {
            return etConfigParameter.eCONFIG_DIAL_PLAN_IN_NON_PPM_FORMAT;
        }
        // DialPlanLocalAreaCode, DialPlanLocalDialAreaCode and the later DialPlanAreaCode are
        // three members that differ by whole words. "DialPlanLocalDialCode" equals none of them.
        if (sParameterName == "DialPlanLocalAreaCode")
        {
            return etConfigParameter.eCONFIG_DIAL_PLAN_LOCAL_AREA_CODE;
        }
        if (sParameterName == "DialPlanLocalDialAreaCode")
        {
            return etConfigParameter.eCONFIG_DIAL_PLAN_LOCAL_DIAL_AREA_CODE;
        }
        if (sParameterName == "DialPlanCountryCode")
        {
            return etConfigParameter.eCONFIG_DIAL_PLAN_COUNTRY_CODE;
        }
        if (sParameterName == "DialPlanInternalExtensNumbLength")
        {
            return etConfigParameter.eCONFIG_DIAL_PLAN_INTERNAL_EXTENS_NUMB_LENGTH;
        }
        if (sParameterName == "DialPlanInternationalAccessCode")
        {
            return etConfigParameter.eCONFIG_DIAL_PLAN_INTERNATIONAL_ACCESS_CODE;
        }
        if (sParameterName == "DialPlanLongDistanceAccessCode")
        {
            return etConfigParameter.eCONFIG_DIAL_PLAN_LONG_DISTANCE_ACCESS_CODE;
        }
        // The literal abbreviates Number as "Numb", so "DialPlanNationalPhoneNumberLength" returns
        // eCONFIG_UNDEFINED. The later DialPlanNationalPhoneNumbLengthList has this name as a
        // prefix and is reached only by its full spelling.
        if (sParameterName == "DialPlanNationalPhoneNumbLength")
        {
            return etConfigParameter.eCONFIG_DIAL_PLAN_NATIONAL_PHONE_NUMB_LENGTH;
        }
        if (sParameterName == "DialPlanOutsideLineAccessCode")
        {
            return etConfigParameter.eCONFIG_DIAL_PLAN_OUTSIDE_LINE_ACCESS_CODE;
        }
        // EmergencyNumber and the later EmergencyPhoneNumber map to different members. Passing one
        // name never yields the other's member.
        if (sParameterName == "EmergencyNumber")
        {
            return etConfigParameter.eCONFIG_EMERGENCY_NUMBER;
        }
        if (sParameterName == "EnableRemovePSTNAccessPrefix")
        {
            return etConfigParameter.eCONFIG_ENABLE_REMOVE_PSTN_ACCESS_PREFIX;
        }
        // The three ExternalAppInterface names differ only in their last word: Port, TransportType
        // and Status.
        if (sParameterName == "ExternalAppInterfacePort")
        {
            return etConfigParameter.eCONFIG_EXTERNAL_APP_INTERFACE_PORT;
        }
        if (sParameterName == "ExternalAppInterfaceTransportType")
        {
            return etConfigParameter.eCONFIG_EXTERNAL_APP_INTERFACE_TRANSPORT_TYPE;
        }
        if (sParameterName == "ExternalAppInterfaceStatus")
        {
            return etConfigParameter.eCONFIG_EXTERNAL_APP_INTERFACE_STATUS;
        }
        // RegistrationTimer, RecoveryRegistrationTimer and the later WaitForRegistrationTimer are
        // distinct members. The longer names contain the shorter one but are never equal to it.
        if (sParameterName == "RegistrationTimer")
        {
            return etConfigParameter.eCONFIG_REGISTRATION_TIMER;
        }
        if (sParameterName == "RecoveryRegistrationTimer")
        {
            return etConfigParameter.eCONFIG_RECOVERY_REGISTRATION_TIMER;
        }
        if (sParameterName == "NoDigitsEnteredTimeoutDuration")
        {
            return etConfigParameter.eCONFIG_NO_DIGITS_ENTERED_TIMEOUT_DURATION;
        }
        if (sParameterName == "InterDigitDialingTimeoutDuration")
        {
            return etConfigParameter.eCONFIG_INTER_DIGIT_DIALING_TIMEOUT_DURATION;
        }
        if (sParameterName == "LineReservationTimer")
        {
            return etConfigParameter.eCONFIG_LINE_RESERVATION_TIMER;
        }
        if (sParameterName == "ScreenSaverOnTimer")
        {
            return etConfigParameter.eCONFIG_SCREEN_SAVER_ON_TIMER;
        }
        if (sParameterName == "FailedSessionRemovalTimer")
        {
            return etConfigParameter.eCONFIG_FAILED_SESSION_REMOVAL_TIMER;
        }
        if (sParameterName == "VisitingUserTimer")
        {
            return etConfigParameter.eCONFIG_VISITING_USER_TIMER;
        }
        if (sParameterName == "RtcpMonitoringPeriod")
        {
            return etConfigParameter.eCONFIG_RTCP_MONITORING_PERIOD;
        }
        if (sParameterName == "ControllerSearchInterval")
        {
            return etConfigParameter.eCONFIG_CONTROLLER_SEARCH_INTERVAL;
        }
        // ASTConfirmationTimer keeps AST in capitals like its neighbours in the chain.
        // "AstConfirmationTimer" returns eCONFIG_UNDEFINED.
        if (sParameterName == "ASTConfirmationTimer")
        {
            return etConfigParameter.eCONFIG_AST_CONFIRMATION_TIMER;
        }
        if (sParameterName == "SipMode")
        {
            return etConfigParameter.eCONFIG_SIP_MODE;
        }
        if (sParameterName == "DiscoverGaldeviaEnvironment")
        {
            return etConfigParameter.eCONFIG_DISCOVER_GALDEVIA_ENVIRONMENT;
        }
        if (sParameterName == "SubscribeSecurity")
        {
            return etConfigParameter.eCONFIG_SUBSCRIBE_SECURITY;
        }
        if (sParameterName == "SipSignalTransportType")
        {
            return etConfigParameter.eCONFIG_SIP_SIGNAL_TRANSPORT_TYPE;
        }
        if (sParameterName == "ConfigurationServerSecureMode")
        {
            return etConfigParameter.eCONFIG_CONFIGURATION_SERVER_SECURE_MODE;
        }
        if (sParameterName == "SipConferenceContinue")
        {
            return etConfigParameter.eCONFIG_SIP_CONFERENCE_CONTINUE;
        }
        // The CallForward names are a family apart from the CallFwd names higher up.
        // CallForwardStatus and CallForwardDelay have no CallFwd counterparts at all.
        if (sParameterName == "CallForwardStatus")
        {
            return etConfigParameter.eCONFIG_CALL_FORWARD_STATUS;
        }
        if (sParameterName == "CallForwardDelay")
        {
            return etConfigParameter.eCONFIG_CALL_FORWARD_DELAY;
        }
        if (sParameterName == "CallForwardAddress")
        {
            return etConfigParameter.eCONFIG_CALL_FORWARD_ADDRESS;
        }
        if (sParameterName == "CallCoverageAddress")
        {
            return etConfigParameter.eCONFIG_CALL_COVERAGE_ADDRESS;
        }
        if (sParameterName == "CallTransferMode")
        {
            return etConfigParameter.eCONFIG_CALL_TRANSFER_MODE;
        }
        if (sParameterName == "ProvideTransferType")
        {
            return etConfigParameter.eCONFIG_PROVIDE_TRANSFER_TYPE;
        }
        if (sParameterName == "EnableEarlyMedia")
        {
            return etConfigParameter.eCONFIG_ENABLE_EARLY_MEDIA;
        }
        if (sParameterName == "SignalingAdaptor")
        {
            return etConfigParameter.eCONFIG_SIGNALING_ADAPTOR;
        }
        if (sParameterName == "UseAlsipUANativeTransportLibrary")
        {
            return etConfigParameter.eCONFIG_USE_ALSIP_UA_NATIVE_TRANSPORT_LIBRARY;
        }
        // PeriodicCheckForASTFeatureTimeout and ASTFeatureTimeoutValue share "ASTFeatureTimeout",
        // placed at the end of one name and the start of the other. They are separate members.
        if (sParameterName == "PeriodicCheckForASTFeatureTimeout")
        {
            return etConfigParameter.eCONFIG_PERIODIC_CHECK_FOR_AST_FEATURE_TIMEOUT;
        }
        if (sParameterName == "ASTFeatureTimeoutValue")
        {
            return etConfigParameter.eCONFIG_AST_FEATURE_TIMEOUT_VALUE;
        }
        // "SIPHoldUnholdRetryDelay" writes SIP in capitals, unlike most Sip names, so
        // "SipHoldUnholdRetryDelay" returns eCONFIG_UNDEFINED.
        if (sParameterName == "SIPHoldUnholdRetryDelay")
        {
            return etConfigParameter.eCONFIG_SIP_HOLD_UNHOLD_RETRY_DELAY;
        }
        // The RDS names keep the prefix in capitals. RDSInitialRetryTime and RDSMaxRetryTime
        // differ in their middle word only.
        if (sParameterName == "RDSInitialRetryAttempts")
        {
            return etConfigParameter.eCONFIG_RDS_INITIAL_RETRY_ATTEMPTS;
        }
        if (sParameterName == "RDSInitialRetryTime")
        {
            return etConfigParameter.eCONFIG_RDS_INITIAL_RETRY_TIME;
        }
        if (sParameterName == "RDSMaxRetryTime")
        {
            return etConfigParameter.eCONFIG_RDS_MAX_RETRY_TIME;
        }
        if (sParameterName == "InboundSubscriptionGrantDuration")
        {
            return etConfigParameter.eCONFIG_INBOUND_SUBSCRIPTION_GRANT_DURATION;
        }
        if (sParameterName == "OutboundSubscriptionRequestDuration")
        {
            return etConfigParameter.eCONFIG_OUTBOUND_SUBSCRIPTION_REQUEST_DURATION;
        }
        // NetworkRecoveryAttemptMinDelay and NetworkRecoveryAttemptMaxDelay differ in a single
        // character, i against a. The ordinal test still separates them.
        if (sParameterName == "NetworkRecoveryAttemptMinDelay")
        {
            return etConfigParameter.eCONFIG_NETWORK_RECOVERY_ATTEMPT_MIN_DELAY;
        }
        if (sParameterName == "NetworkRecoveryAttemptMaxDelay")
        {
            return etConfigParameter.eCONFIG_NETWORK_RECOVERY_ATTEMPT_MAX_DELAY;
        }
        if (sParameterName == "UseQuadZeroesForHold")
        {
            return etConfigParameter.eCONFIG_USE_QUAD_ZEROES_FOR_HOLD;
        }
        // ServerLineOwnerFormat and ServerLineOwnerDomainFormat share both their start and their
        // end. Because equality needs every character, each returns its own member.
        if (sParameterName == "ServerLineAppearanceIdFormat")
        {
            return etConfigParameter.eCONFIG_SERVER_LINE_APPEARANCE_ID_FORMAT;
        }
        if (sParameterName == "ServerLineOwnerFormat")
        {
            return etConfigParameter.eCONFIG_SERVER_LINE_OWNER_FORMAT;
        }
        if (sParameterName == "ServerLineOwnerDomainFormat")
        {
            return etConfigParameter.eCONFIG_SERVER_LINE_OWNER_DOMAIN_FORMAT;
        }
        // WaitForUnregistrationTimer keeps a lower-case r after "Un". "WaitForUnRegistrationTimer"
        // matches neither this branch nor WaitForRegistrationTimer.
        if (sParameterName == "WaitForUnregistrationTimer")
        {
            return etConfigParameter.eCONFIG_WAIT_FOR_UNREGISTRATION_TIMER;
        }
        if (sParameterName == "WaitForRegistrationTimer")
        {
            return etConfigParameter.eCONFIG_WAIT_FOR_REGISTRATION_TIMER;
        }
        if (sParameterName == "FastResponseTimeout")
        {
            return etConfigParameter.eCONFIG_FAST_RESPONSE_TIMEOUT;
        }
        if (sParameterName == "FailbackPolicy")
        {
            return etConfigParameter.eCONFIG_FAILBACK_POLICY;
        }
        // SntpSyncInterval is contained within SntpSyncRandomizationInterval but is not equal to
        // it, so each reaches only its own branch.
        if (sParameterName == "SntpSyncInterval")
        {
            return etConfigParameter.eCONFIG_SNTP_SYNC_INTERVAL;
        }
        if (sParameterName == "SntpSyncRandomizationInterval")
        {
            return etConfigParameter.eCONFIG_SNTP_SYNC_RANDOMIZATION_INTERVAL;
        }
        // The three TcpKeepAlive names end in Time, Interval and Status. "TcpKeepAlive" alone
        // matches none of them.
        if (sParameterName == "TcpKeepAliveTime")
        {
            return etConfigParameter.eCONFIG_TCP_KEEP_ALIVE_TIME;
        }
        if (sParameterName == "TcpKeepAliveInterval")
        {
            return etConfigParameter.eCONFIG_TCP_KEEP_ALIVE_INTERVAL;
        }
        if (sParameterName == "TcpKeepAliveStatus")
        {
            return etConfigParameter.eCONFIG_TCP_KEEP_ALIVE_STATUS;
        }
        if (sParameterName == "EnableRtcp")
        {
            return etConfigParameter.eCONFIG_ENABLE_RTCP;
        }
        if (sParameterName == "RtcpFlowrate")
        {
            return etConfigParameter.eCONFIG_RTCP_FLOWRATE;
        }
        // DTMFPayloadType and G726PayloadType map to payload members separate from the EnableG726
        // flag near the top.
        if (sParameterName == "DTMFPayloadType")
        {
            return etConfigParameter.eCONFIG_DTMF_PAYLOAD_TYPE;
        }
        if (sParameterName == "G726PayloadType")
        {
            return etConfigParameter.eCONFIG_G726_PAYLOAD_TYPE;
        }
        if (sParameterName == "SymmetricRTP")
        {
            return etConfigParameter.eCONFIG_SYMMETRIC_RTP;
        }
        if (sParameterName == "MediaEncryptionParameters")
        {
            return etConfigParameter.eCONFIG_MEDIA_ENCRYPTION_PARAMETERS;
        }
        if (sParameterName == "SdpCapNeg")
        {
            return etConfigParameter.eCONFIG_SDP_CAP_NEG;
        }
        if (sParameterName == "EnforceSipsUri")
        {
            return etConfigParameter.eCONFIG_ENFORCE_SIPS_URI;
        }
        // "RFC3262Support" maps to eCONFIG_RF_C3262_SUPPORT, splitting RFC into RF and C. Copy
        // this pairing as it stands rather than deriving a member from the literal.
        if (sParameterName == "RFC3262Support")
        {
            return etConfigParameter.eCONFIG_RF_C3262_SUPPORT;
        }
        if (sParameterName == "AllowableSourceIpAddressesForSnmpQueries")
        {
            return etConfigParameter.eCONFIG_ALLOWABLE_SOURCE_IP_ADDRESSES_FOR_SNMP_QUERIES;
        }
        if (sParameterName == "SnmpCommunityNameString")
        {
            return etConfigParameter.eCONFIG_SNMP_COMMUNITY_NAME_STRING;
        }
        // The MyCert names mix casing: CN, DN and URL in capitals, KeyLen in mixed case, and
        // CAIdentifier mapping to eCONFIG_MY_CERT_CA_IDENTIFIER. Each is reached only by its exact
        // spelling.
        if (sParameterName == "MyCertWait")
        {
            return etConfigParameter.eCONFIG_MY_CERT_WAIT;
        }
        if (sParameterName == "MyCertRenew")
        {
            return etConfigParameter.eCONFIG_MY_CERT_RENEW;
        }
        // TrustCerts, the later NvTrustCerts and MaxTrustCerts, and TrustList are four separate
        // members. The longer names end in "TrustCerts" but never equal it.
        if (sParameterName == "TrustCerts")
        {
            return etConfigParameter.eCONFIG_TRUST_CERTS;
        }
        if (sParameterName == "TrustList")
        {
            return etConfigParameter.eCONFIG_TRUST_LIST;
        }
        if (sParameterName == "NvTrustCerts")
        {
            return etConfigParameter.eCONFIG_NV_TRUST_CERTS;
        }
        if (sParameterName == "MyCertURL")
        {
            return etConfigParameter.eCONFIG_MY_CERT_URL;
        }
        if (sParameterName == "MyCertCN")
        {
            return etConfigParameter.eCONFIG_MY_CERT_CN;
        }
        if (sParameterName == "MyCertDN")
        {
            return etConfigParameter.eCONFIG_MY_CERT_DN;
        }
        if (sParameterName == "MyCertKeyLen")
        {
            return etConfigParameter.eCONFIG_MY_CERT_KEY_LEN;
        }
        if (sParameterName == "MyCertCAIdentifier")
        {
            return etConfigParameter.eCONFIG_MY_CERT_CA_IDENTIFIER;
        }
        // HttpProxy and HttpExceptionDomains are separate from the WmlBrowserProxy names further
        // down. "HttpProxyServer" matches none of them.
        if (sParameterName == "HttpProxy")
        {
            return etConfigParameter.eCONFIG_HTTP_PROXY;
        }
        if (sParameterName == "HttpExceptionDomains")
        {
            return etConfigParameter.eCONFIG_HTTP_EXCEPTION_DOMAINS;
        }
        if (sParameterName == "MaxTrustCerts")
        {
            return etConfigParameter.eCONFIG_MAX_TRUST_CERTS;
        }
        if (sParameterName == "FileServerTlsIdentificationRequired")
        {
            return etConfigParameter.eCONFIG_FILE_SERVER_TLS_IDENTIFICATION_REQUIRED;
        }
        // "LLDPEnabled" keeps LLDP in capitals, so "LldpEnabled" returns eCONFIG_UNDEFINED.
        if (sParameterName == "LLDPEnabled")
        {
            return etConfigParameter.eCONFIG_LLDP_ENABLED;
        }
        if (sParameterName == "CurrentAudioCodecReceive")
        {
            return etConfigParameter.eCONFIG_CURRENT_AUDIO_CODEC_RECEIVE;
        }
        if (sParameterName == "CurrentAudioCodecTransmit")
        {
            return etConfigParameter.eCONFIG_CURRENT_AUDIO_CODEC_TRANSMIT;
        }
        // "FarEndAudioIpAddress" writes Ip in mixed case, a third form beside "OwnIPAddress" and
        // the "IP" of the network group. "FarEndAudioIPAddress" misses this branch.
        if (sParameterName == "FarEndAudioIpAddress")
        {
            return etConfigParameter.eCONFIG_FAR_END_AUDIO_IP_ADDRESS;
        }
        if (sParameterName == "FarEndAudioPort")
        {
            return etConfigParameter.eCONFIG_FAR_END_AUDIO_PORT;
        }
        if (sParameterName == "OwnAudioPort")
        {
            return etConfigParameter.eCONFIG_OWN_AUDIO_PORT;
        }
        if (sParameterName == "CurrentPacketizationDelay")
        {
            return etConfigParameter.eCONFIG_CURRENT_PACKETIZATION_DELAY;
        }
        if (sParameterName == "CurrentNetworkJitterDelay")
        {
            return etConfigParameter.eCONFIG_CURRENT_NETWORK_JITTER_DELAY;
        }
        // The port names come in Low and Range pairs: Rtp and Sig here, and VideoRtp and
        // UserOverride further down. Each pair maps to its own two members, and "RtpPortHigh"
        // equals none of them.
        if (sParameterName == "RtpPortLow")
        {
            return etConfigParameter.eCONFIG_RTP_PORT_LOW;
        }
        if (sParameterName == "RtpPortRange")
        {
            return etConfigParameter.eCONFIG_RTP_PORT_RANGE;
        }
        if (sParameterName == "SigPortLow")
        {
            return etConfigParameter.eCONFIG_SIG_PORT_LOW;
        }
        if (sParameterName == "SigPortRange")
        {
            return etConfigParameter.eCONFIG_SIG_PORT_RANGE;
        }
        if (sParameterName == "DebugEnabled")
        {
            return etConfigParameter.eCONFIG_DEBUG_ENABLED;
        }
        if (sParameterName == "SysLogEnabled")
        {
            return etConfigParameter.eCONFIG_SYS_LOG_ENABLED;
        }
        // SysLogLevel, LocalLogLevel and the later AudioLogLevel and VideoAdaptorLogLevel are
        // separate members. A bare "LogLevel" falls through.
        if (sParameterName == "SysLogLevel")
        {
            return etConfigParameter.eCONFIG_SYS_LOG_LEVEL;
        }
        if (sParameterName == "LocalLogLevel")
        {
            return etConfigParameter.eCONFIG_LOCAL_LOG_LEVEL;
        }
        if (sParameterName == "LogCategoryList")
        {
            return etConfigParameter.eCONFIG_LOG_CATEGORY_LIST;
        }
        if (sParameterName == "RemoteLogEnabled")
        {
            return etConfigParameter.eCONFIG_REMOTE_LOG_ENABLED;
        }
        if (sParameterName == "EnableMasterControlVolumeUpdate")
        {
            return etConfigParameter.eCONFIG_ENABLE_MASTER_CONTROL_VOLUME_UPDATE;
        }
        if (sParameterName == "ApplicationDownloadStatus")
        {
            return etConfigParameter.eCONFIG_APPLICATION_DOWNLOAD_STATUS;
        }
        if (sParameterName == "UpgradeFileExecutionStatus")
        {
            return etConfigParameter.eCONFIG_UPGRADE_FILE_EXECUTION_STATUS;
        }
        if (sParameterName == "RestartCounter")
        {
            return etConfigParameter.eCONFIG_RESTART_COUNTER;
        }
        if (sParameterName == "ResourceMemoryLimit")
        {
            return etConfigParameter.eCONFIG_RESOURCE_MEMORY_LIMIT;
        }
        // The Ethernet CurrentOperationalMode names are separate from the Ethernet InterfaceStatus
        // names higher up, though both families begin with the same interface prefix.
        if (sParameterName == "Ethernet1InterfaceCurrentOperationalMode")
        {
            return etConfigParameter.eCONFIG_ETHERNET1_INTERFACE_CURRENT_OPERATIONAL_MODE;
        }
        if (sParameterName == "Ethernet2InterfaceCurrentOperationalMode")
        {
            return etConfigParameter.eCONFIG_ETHERNET2_INTERFACE_CURRENT_OPERATIONAL_MODE;
        }
        if (sParameterName == "LastLoginStatus")
        {
            return etConfigParameter.eCONFIG_LAST_LOGIN_STATUS;
        }
        if (sParameterName == "VisitingUserPrimaryPhone")
        {
            return etConfigParameter.eCONFIG_VISITING_USER_PRIMARY_PHONE;
        }
        if (sParameterName == "SupportGigabit")
        {
            return etConfigParameter.eCONFIG_SUPPORT_GIGABIT;
        }
        // SipUserId and EnableSipUserId differ by a leading word, and PrevSipUserAccount does the
        // same for SipUserAccount. The longer forms never match the shorter literals.
        if (sParameterName == "SipUserAccount")
        {
            return etConfigParameter.eCONFIG_SIP_USER_ACCOUNT;
        }
        if (sParameterName == "SipUserId")
        {
            return etConfigParameter.eCONFIG_SIP_USER_ID;
        }
        if (sParameterName == "EnableSipUserId")
        {
            return etConfigParameter.eCONFIG_ENABLE_SIP_USER_ID;
        }
        if (sParameterName == "SipUserPassword")
        {
            return etConfigParameter.eCONFIG_SIP_USER_PASSWORD;
        }
        if (sParameterName == "AdminUserPassword")
        {
            return etConfigParameter.eCONFIG_ADMIN_USER_PASSWORD;
        }
        if (sParameterName == "PrevSipUserAccount")
        {
            return etConfigParameter.eCONFIG_PREV_SIP_USER_ACCOUNT;
        }
        if (sParameterName == "LongFormUserId")
        {
            return etConfigParameter.eCONFIG_LONG_FORM_USER_ID;
        }
        if (sParameterName == "ShortFormUserId")
        {
            return etConfigParameter.eCONFIG_SHORT_FORM_USER_ID;
        }
        // The four CallHistory names differ only after the shared prefix. "CallHistory" alone
        // matches none of them.
        if (sParameterName == "CallHistoryActivated")
        {
            return etConfigParameter.eCONFIG_CALL_HISTORY_ACTIVATED;
        }
        if (sParameterName == "CallHistoryLoggingBridgedCalls")
        {
            return etConfigParameter.eCONFIG_CALL_HISTORY_LOGGING_BRIDGED_CALLS;
        }
        if (sParameterName == "CallHistoryMaxEntries")
        {
            return etConfigParameter.eCONFIG_CALL_HISTORY_MAX_ENTRIES;
        }
        if (sParameterName == "CallHistoryPersistent")
        {
            return etConfigParameter.eCONFIG_CALL_HISTORY_PERSISTENT;
        }
        // MaxContactsEntries uses the plural "Contacts", so "MaxContactEntries" returns
        // eCONFIG_UNDEFINED.
        if (sParameterName == "MaxContactsEntries")
        {
            return etConfigParameter.eCONFIG_MAX_CONTACTS_ENTRIES;
        }
        if (sParameterName == "EnableMultipleContactWarning")
        {
            return etConfigParameter.eCONFIG_ENABLE_MULTIPLE_CONTACT_WARNING;
        }
        if (sParameterName == "PreviouslyInAST")
        {
            return etConfigParameter.eCONFIG_PREVIOUSLY_IN_AST;
        }
        if (sParameterName == "EnableServerBasedPresence")
        {
            return etConfigParameter.eCONFIG_ENABLE_SERVER_BASED_PRESENCE;
        }
        // "PresenceListRequestURIFormat" keeps URI in capitals, while WmlBrowserIdleUri further
        // down uses mixed case. Each is reached only in its own form.
        if (sParameterName == "PresenceListRequestURIFormat")
        {
            return etConfigParameter.eCONFIG_PRESENCE_LIST_REQUEST_URI_FORMAT;
        }
        // PeriodicPresenceListTimeout and the later PeriodicPresencePublishTimeout differ in the
        // middle word. They are separate members.
        if (sParameterName == "PeriodicPresenceListTimeout")
        {
            return etConfigParameter.eCONFIG_PERIODIC_PRESENCE_LIST_TIMEOUT;
        }
        if (sParameterName == "EnableAutomaticOnThePhonePresence")
        {
            return etConfigParameter.eCONFIG_ENABLE_AUTOMATIC_ON_THE_PHONE_PRESENCE;
        }
        if (sParameterName == "EnableAutomaticIdlePresence")
        {
            return etConfigParameter.eCONFIG_ENABLE_AUTOMATIC_IDLE_PRESENCE;
        }
        if (sParameterName == "LocalPresenceUpdateDelayTimer")
        {
            return etConfigParameter.eCONFIG_LOCAL_PRESENCE_UPDATE_DELAY_TIMER;
        }
        if (sParameterName == "OfflineUserPeriodicQueryTimer")
        {
            return etConfigParameter.eCONFIG_OFFLINE_USER_PERIODIC_QUERY_TIMER;
        }
        if (sParameterName == "OfflineUsersToPollLimit")
        {
            return etConfigParameter.eCONFIG_OFFLINE_USERS_TO_POLL_LIMIT;
        }
        // WaitForIMResponseTimeInterval keeps IM in capitals, matching EnableIM but not the
        // InstantMsg names.
        if (sParameterName == "WaitForIMResponseTimeInterval")
        {
            return etConfigParameter.eCONFIG_WAIT_FOR_IM_RESPONSE_TIME_INTERVAL;
        }
        // The Use... contact and calendar flags here are separate members from the Provide...
        // flags with the same endings near the top of the chain.
        if (sParameterName == "UseExchangeContacts")
        {
            return etConfigParameter.eCONFIG_USE_EXCHANGE_CONTACTS;
        }
        if (sParameterName == "UseExchangeCalendar")
        {
            return etConfigParameter.eCONFIG_USE_EXCHANGE_CALENDAR;
        }
        if (sParameterName == "ExchangeUserDomain")
        {
            return etConfigParameter.eCONFIG_EXCHANGE_USER_DOMAIN;
        }
        if (sParameterName == "ExchangeUserAccount")
        {
            return etConfigParameter.eCONFIG_EXCHANGE_USER_ACCOUNT;
        }
        if (sParameterName == "ExchangeUserPassword")
        {
            return etConfigParameter.eCONFIG_EXCHANGE_USER_PASSWORD;
        }
        if (sParameterName == "EnableExchangeReminder")
        {
            return etConfigParameter.eCONFIG_ENABLE_EXCHANGE_REMINDER;
        }
        if (sParameterName == "ExchangeReminderTime")
        {
            return etConfigParameter.eCONFIG_EXCHANGE_REMINDER_TIME;
        }
        if (sParameterName == "ExchangeSnoozeTime")
        {
            return etConfigParameter.eCONFIG_EXCHANGE_SNOOZE_TIME;
        }
        if (sParameterName == "ExchangeReminderTone")
        {
            return etConfigParameter.eCONFIG_EXCHANGE_REMINDER_TONE;
        }
        if (sParameterName == "ExchangeNotifyLocalPort")
        {
            return etConfigParameter.eCONFIG_EXCHANGE_NOTIFY_LOCAL_PORT;
        }
        if (sParameterName == "ExchangeNotifySubscriptionPeriod")
        {
            return etConfigParameter.eCONFIG_EXCHANGE_NOTIFY_SUBSCRIPTION_PERIOD;
        }
        if (sParameterName == "ExchangeAutoSnoozeTime")
        {
            return etConfigParameter.eCONFIG_EXCHANGE_AUTO_SNOOZE_TIME;
        }
        // The NonPersistent account and password names return members separate from the persistent
        // account and password names just above, so a caller must choose the prefix explicitly.
        if (sParameterName == "NonPersistentExchangeUserAccount")
        {
            return etConfigParameter.eCONFIG_NON_PERSISTENT_EXCHANGE_USER_ACCOUNT;
        }
        if (sParameterName == "NonPersistentExchangeUserPassword")
        {
            return etConfigParameter.eCONFIG_NON_PERSISTENT_EXCHANGE_USER_PASSWORD;
        }
        if (sParameterName == "AlwaysPromptForUsernameAndPassword")
        {
            return etConfigParameter.eCONFIG_ALWAYS_PROMPT_FOR_USERNAME_AND_PASSWORD;
        }
        // The Current... domain name is separate from the plain user domain name above it. Only
        // the "Current" prefix selects it.
        if (sParameterName == "CurrentExchangeUserDomain")
        {
            return etConfigParameter.eCONFIG_CURRENT_EXCHANGE_USER_DOMAIN;
        }
        if (sParameterName == "MessagingAppPhoneNumber")
        {
            return etConfigParameter.eCONFIG_MESSAGING_APP_PHONE_NUMBER;
        }
        if (sParameterName == "ModularMessagingUserAccount")
        {
            return etConfigParameter.eCONFIG_MODULAR_MESSAGING_USER_ACCOUNT;
        }
        if (sParameterName == "ModularMessagingUserPassword")
        {
            return etConfigParameter.eCONFIG_MODULAR_MESSAGING_USER_PASSWORD;
        }
        // MessageWaitingExtension is distinct from the MessageWaitingInd server names higher up.
        if (sParameterName == "MessageWaitingExtension")
        {
            return etConfigParameter.eCONFIG_MESSAGE_WAITING_EXTENSION;
        }
        if (sParameterName == "PSTNVoicemailNumber")
        {
            return etConfigParameter.eCONFIG_PSTN_VOICEMAIL_NUMBER;
        }
        // The WmlBrowser names differ only in their last words. WmlRealm, WmlUserId and
        // WmlPassword drop the "Browser" word and are reached only without it.
        if (sParameterName == "WmlBrowserProxyExceptionDomains")
        {
            return etConfigParameter.eCONFIG_WML_BROWSER_PROXY_EXCEPTION_DOMAINS;
        }
        if (sParameterName == "WmlBrowserHomePage")
        {
            return etConfigParameter.eCONFIG_WML_BROWSER_HOME_PAGE;
        }
        if (sParameterName == "WmlBrowserIdleTime")
        {
            return etConfigParameter.eCONFIG_WML_BROWSER_IDLE_TIME;
        }
        if (sParameterName == "WmlBrowserIdleUri")
        {
            return etConfigParameter.eCONFIG_WML_BROWSER_IDLE_URI;
        }
        if (sParameterName == "WmlBrowserProxyPort")
        {
            return etConfigParameter.eCONFIG_WML_BROWSER_PROXY_PORT;
        }
        if (sParameterName == "WmlBrowserProxyServer")
        {
            return etConfigParameter.eCONFIG_WML_BROWSER_PROXY_SERVER;
        }
        if (sParameterName == "GaldeviaMenuAdministrationUri")
        {
            return etConfigParameter.eCONFIG_GALDEVIA_MENU_ADMINISTRATION_URI;
        }
        if (sParameterName == "WmlRealm")
        {
            return etConfigParameter.eCONFIG_WML_REALM;
        }
        if (sParameterName == "WmlUserId")
        {
            return etConfigParameter.eCONFIG_WML_USER_ID;
        }
        if (sParameterName == "WmlPassword")
        {
            return etConfigParameter.eCONFIG_WML_PASSWORD;
        }
        // EnablePhoneLock, PhoneLockState and PhoneLockIdleTime share "PhoneLock". Each maps to
        // its own member, and "PhoneLock" alone falls through.
        if (sParameterName == "EnablePhoneLock")
        {
            return etConfigParameter.eCONFIG_ENABLE_PHONE_LOCK;
        }
        if (sParameterName == "PhoneLockState")
        {
            return etConfigParameter.eCONFIG_PHONE_LOCK_STATE;
        }
        if (sParameterName == "PhoneLockIdleTime")
        {
            return etConfigParameter.eCONFIG_PHONE_LOCK_IDLE_TIME;
        }
        if (sParameterName == "UserEnableVideo")
        {
            return etConfigParameter.eCONFIG_USER_ENABLE_VIDEO;
        }
        if (sParameterName == "VideoLicensed")
        {
            return etConfigParameter.eCONFIG_VIDEO_LICENSED;
        }
        // EnableVideoLicenseOverride and VideoLicenseOverrideExpiryDate share
        // "VideoLicenseOverride". The expiry name is only a literal here, and no date is read or
        // checked.
        if (sParameterName == "EnableVideoLicenseOverride")
        {
            return etConfigParameter.eCONFIG_ENABLE_VIDEO_LICENSE_OVERRIDE;
        }
        if (sParameterName == "VideoLicenseOverrideExpiryDate")
        {
            return etConfigParameter.eCONFIG_VIDEO_LICENSE_OVERRIDE_EXPIRY_DATE;
        }
        if (sParameterName == "EnableTestAudioAdapter")
        {
            return etConfigParameter.eCONFIG_ENABLE_TEST_AUDIO_ADAPTER;
        }
        // The three JitterBuffer names end in Type, PlayoutDelay and LowWaterMark. "JitterBuffer"
        // alone equals none of them.
        if (sParameterName == "JitterBufferType")
        {
            return etConfigParameter.eCONFIG_JITTER_BUFFER_TYPE;
        }
        if (sParameterName == "JitterBufferPlayoutDelay")
        {
            return etConfigParameter.eCONFIG_JITTER_BUFFER_PLAYOUT_DELAY;
        }
        if (sParameterName == "JitterBufferLowWaterMark")
        {
            return etConfigParameter.eCONFIG_JITTER_BUFFER_LOW_WATER_MARK;
        }
        if (sParameterName == "ReceiveGain")
        {
            return etConfigParameter.eCONFIG_RECEIVE_GAIN;
        }
        if (sParameterName == "TransmitGain")
        {
            return etConfigParameter.eCONFIG_TRANSMIT_GAIN;
        }
        // "AECMode" keeps AEC in capitals, as AGCMode does below. "AecMode" misses.
        if (sParameterName == "AECMode")
        {
            return etConfigParameter.eCONFIG_AEC_MODE;
        }
        if (sParameterName == "EnableComfortNoise")
        {
            return etConfigParameter.eCONFIG_ENABLE_COMFORT_NOISE;
        }
        if (sParameterName == "AGCMode")
        {
            return etConfigParameter.eCONFIG_AGC_MODE;
        }
        // AgcComfortLevel and the two speed names return to mixed-case Agc right after AGCMode.
        // The casing of each literal must be kept exactly.
        if (sParameterName == "AgcComfortLevel")
        {
            return etConfigParameter.eCONFIG_AGC_COMFORT_LEVEL;
        }
        if (sParameterName == "AgcRecoverySpeed")
        {
            return etConfigParameter.eCONFIG_AGC_RECOVERY_SPEED;
        }
        if (sParameterName == "AgcAttackSpeed")
        {
            return etConfigParameter.eCONFIG_AGC_ATTACK_SPEED;
        }
        if (sParameterName == "AudioLogLevel")
        {
            return etConfigParameter.eCONFIG_AUDIO_LOG_LEVEL;
        }
        if (sParameterName == "AudioCategoryList")
        {
            return etConfigParameter.eCONFIG_AUDIO_CATEGORY_LIST;
        }
        if (sParameterName == "LoginMode")
        {
            return etConfigParameter.eCONFIG_LOGIN_MODE;
        }
        if (sParameterName == "TelecommuteNumber")
        {
            return etConfigParameter.eCONFIG_TELECOMMUTE_NUMBER;
        }
        // "RemoteSCUserID" ends in a capital ID, unlike SipUserId and the FormUserId names.
        // "RemoteScUserId" returns eCONFIG_UNDEFINED.
        if (sParameterName == "RemoteSCUserID")
        {
            return etConfigParameter.eCONFIG_REMOTE_SC_USER_ID;
        }
        if (sParameterName == "LanguageFont")
        {
            return etConfigParameter.eCONFIG_LANGUAGE_FONT;
        }
        // These later dial plan names spell out "Number", unlike the earlier "Numb" forms. Each
        // literal must keep its own spelling.
        if (sParameterName == "DialPlanMaxCityCodeDigits")
        {
            return etConfigParameter.eCONFIG_DIAL_PLAN_MAX_CITY_CODE_DIGITS;
        }
        if (sParameterName == "DialPlanMinPhoneNumberDigits")
        {
            return etConfigParameter.eCONFIG_DIAL_PLAN_MIN_PHONE_NUMBER_DIGITS;
        }
        if (sParameterName == "DialPlanMaxPhoneNumberDigits")
        {
            return etConfigParameter.eCONFIG_DIAL_PLAN_MAX_PHONE_NUMBER_DIGITS;
        }
        // DialPlanAreaCode is a separate member from DialPlanLocalAreaCode and
        // DialPlanLocalDialAreaCode earlier in the chain.
        if (sParameterName == "DialPlanAreaCode")
        {
            return etConfigParameter.eCONFIG_DIAL_PLAN_AREA_CODE;
        }
        if (sParameterName == "DialPlanNationalPhoneNumbLengthList")
        {
            return etConfigParameter.eCONFIG_DIAL_PLAN_NATIONAL_PHONE_NUMB_LENGTH_LIST;
        }
        if (sParameterName == "DialPlanLocalCallPrefix")
        {
            return etConfigParameter.eCONFIG_DIAL_PLAN_LOCAL_CALL_PREFIX;
        }
        if (sParameterName == "DialPlanExtensionLengthList")
        {
            return etConfigParameter.eCONFIG_DIAL_PLAN_EXTENSION_LENGTH_LIST;
        }
        if (sParameterName == "DialPlanPBXPrefix")
        {
            return etConfigParameter.eCONFIG_DIAL_PLAN_PBX_PREFIX;
        }
        if (sParameterName == "ConfirmDialStringEnabled")
        {
            return etConfigParameter.eCONFIG_CONFIRM_DIAL_STRING_ENABLED;
        }
        // SessionMaxBitRate and UserSessionMaxBitRate differ by a leading word, and
        // MediaMaxBitRateAudio and MediaMaxBitRateVideo by a trailing one.
        if (sParameterName == "SessionMaxBitRate")
        {
            return etConfigParameter.eCONFIG_SESSION_MAX_BIT_RATE;
        }
        if (sParameterName == "UserSessionMaxBitRate")
        {
            return etConfigParameter.eCONFIG_USER_SESSION_MAX_BIT_RATE;
        }
        if (sParameterName == "MediaMaxBitRateAudio")
        {
            return etConfigParameter.eCONFIG_MEDIA_MAX_BIT_RATE_AUDIO;
        }
        if (sParameterName == "MediaMaxBitRateVideo")
        {
            return etConfigParameter.eCONFIG_MEDIA_MAX_BIT_RATE_VIDEO;
        }
        if (sParameterName == "BlockEmergencyCall")
        {
            return etConfigParameter.eCONFIG_BLOCK_EMERGENCY_CALL;
        }
        if (sParameterName == "UseOwnExtForEmergencyCall")
        {
            return etConfigParameter.eCONFIG_USE_OWN_EXT_FOR_EMERGENCY_CALL;
        }
        if (sParameterName == "EmergencyPhoneNumber")
        {
            return etConfigParameter.eCONFIG_EMERGENCY_PHONE_NUMBER;
        }
        if (sParameterName == "NetworkRegion")
        {
            return etConfigParameter.eCONFIG_NETWORK_REGION;
        }
        if (sParameterName == "AlternateGKAddressList")
        {
            return etConfigParameter.eCONFIG_ALTERNATE_GK_ADDRESS_LIST;
        }
        // The H323 names must be written without a dot or separator. "H.323DialCompleteTimeout"
        // equals no literal.
        if (sParameterName == "EnableH323ProtocolLog")
        {
            return etConfigParameter.eCONFIG_ENABLE_H323_PROTOCOL_LOG;
        }
        if (sParameterName == "H323DialCompleteTimeout")
        {
            return etConfigParameter.eCONFIG_H323_DIAL_COMPLETE_TIMEOUT;
        }
        if (sParameterName == "H323CallEndWaitTimeout")
        {
            return etConfigParameter.eCONFIG_H323_CALL_END_WAIT_TIMEOUT;
        }
        if (sParameterName == "H323NewCallWaitTimeout")
        {
            return etConfigParameter.eCONFIG_H323_NEW_CALL_WAIT_TIMEOUT;
        }
        if (sParameterName == "H323HoldCallWaitTimeout")
        {
            return etConfigParameter.eCONFIG_H323_HOLD_CALL_WAIT_TIMEOUT;
        }
        if (sParameterName == "H323ActivateCallWaitTimeout")
        {
            return etConfigParameter.eCONFIG_H323_ACTIVATE_CALL_WAIT_TIMEOUT;
        }
        if (sParameterName == "H323ConfMergeWaitTimeout")
        {
            return etConfigParameter.eCONFIG_H323_CONF_MERGE_WAIT_TIMEOUT;
        }
        if (sParameterName == "H323CompleteTransferTimeout")
        {
            return etConfigParameter.eCONFIG_H323_COMPLETE_TRANSFER_TIMEOUT;
        }
        if (sParameterName == "OverrideLocalIPAddress")
        {
            return etConfigParameter.eCONFIG_OVERRIDE_LOCAL_IP_ADDRESS;
        }
        if (sParameterName == "EnableSignalChannelEncryption")
        {
            return etConfigParameter.eCONFIG_ENABLE_SIGNAL_CHANNEL_ENCRYPTION;
        }
        if (sParameterName == "EnablePelriNexPortal")
        {
            return etConfigParameter.eCONFIG_ENABLE_PELRINEX_PORTAL;
        }
        if (sParameterName == "UserEnablePelriNexPortal")
        {
            return etConfigParameter.eCONFIG_USER_ENABLE_PELRINEX_PORTAL;
        }
        if (sParameterName == "PelriNexPortalUserName")
        {
            return etConfigParameter.eCONFIG_PELRINEX_PORTAL_USER_NAME;
        }
        if (sParameterName == "PelriNexPortalPassword")
        {
            return etConfigParameter.eCONFIG_PELRINEX_PORTAL_PASSWORD;
        }
        if (sParameterName == "PelriNexPortalLanguage")
        {
            return etConfigParameter.eCONFIG_PELRINEX_PORTAL_LANGUAGE;
        }
        if (sParameterName == "PelriNexPortalURL")
        {
            return etConfigParameter.eCONFIG_PELRINEX_PORTAL_URL;
        }
        if (sParameterName == "PeriodicPresencePublishTimeout")
        {
            return etConfigParameter.eCONFIG_PERIODIC_PRESENCE_PUBLISH_TIMEOUT;
        }
        // The literal is written "UserOverrideInteface" and maps to
        // eCONFIG_USER_OVERRIDE_INTEFACE. Only that exact spelling reaches this member, and
        // "UserOverrideInterface" returns eCONFIG_UNDEFINED.
        if (sParameterName == "UserOverrideInteface")
        {
            return etConfigParameter.eCONFIG_USER_OVERRIDE_INTEFACE;
        }
        if (sParameterName == "UserOverridePorts")
        {
            return etConfigParameter.eCONFIG_USER_OVERRIDE_PORTS;
        }
        if (sParameterName == "UserOverridePortLow")
        {
            return etConfigParameter.eCONFIG_USER_OVERRIDE_PORT_LOW;
        }
        if (sParameterName == "UserOverridePortRange")
        {
            return etConfigParameter.eCONFIG_USER_OVERRIDE_PORT_RANGE;
        }
        // "VideoEnableQOS" keeps QOS in capitals, while Layer2QosMode uses mixed case, so neither
        // casing works for the other.
        if (sParameterName == "VideoEnableQOS")
        {
            return etConfigParameter.eCONFIG_VIDEO_ENABLE_QOS;
        }
        if (sParameterName == "Layer2PriorityForVideo")
        {
            return etConfigParameter.eCONFIG_LAYER2_PRIORITY_FOR_VIDEO;
        }
        if (sParameterName == "DscpForVideo")
        {
            return etConfigParameter.eCONFIG_DSCP_FOR_VIDEO;
        }
        if (sParameterName == "VideoRtpPortLow")
        {
            return etConfigParameter.eCONFIG_VIDEO_RTP_PORT_LOW;
        }
        if (sParameterName == "VideoRtpPortRange")
        {
            return etConfigParameter.eCONFIG_VIDEO_RTP_PORT_RANGE;
        }
        if (sParameterName == "VideoEnableDynamicBW")
        {
            return etConfigParameter.eCONFIG_VIDEO_ENABLE_DYNAMIC_BW;
        }
        if (sParameterName == "VideoAutoStart")
        {
            return etConfigParameter.eCONFIG_VIDEO_AUTO_START;
        }
        // The four web-dial names form two pairs, each made of a plain Enable flag and a
        // User-prefixed flag, with a separate member for each.
        if (sParameterName == "EnableWebDialIE")
        {
            return etConfigParameter.eCONFIG_ENABLE_WEB_DIAL_IE;
        }
        if (sParameterName == "UserEnableWebDialIE")
        {
            return etConfigParameter.eCONFIG_USER_ENABLE_WEB_DIAL_IE;
        }
        if (sParameterName == "EnableWebDialFirefox")
        {
            return etConfigParameter.eCONFIG_ENABLE_WEB_DIAL_FIREFOX;
        }
        if (sParameterName == "UserEnableWebDialFirefox")
        {
            return etConfigParameter.eCONFIG_USER_ENABLE_WEB_DIAL_FIREFOX;
        }
        // "C2DEnabled" maps to eCONFIG_C2_D_ENABLED, with an underscore between the digit and the
        // D.
        if (sParameterName == "C2DEnabled")
        {
            return etConfigParameter.eCONFIG_C2_D_ENABLED;
        }
        if (sParameterName == "MicrosoftOutlookContacts")
        {
            return etConfigParameter.eCONFIG_MICROSOFT_OUTLOOK_CONTACTS;
        }
        if (sParameterName == "LotusNotesContacts")
        {
            return etConfigParameter.eCONFIG_LOTUS_NOTES_CONTACTS;
        }
        if (sParameterName == "GaldeviaSearchDirectory")
        {
            return etConfigParameter.eCONFIG_GALDEVIA_SEARCH_DIRECTORY;
        }
        if (sParameterName == "EnableGaldeviaEnvironmentOperations")
        {
            return etConfigParameter.eCONFIG_ENABLE_GALDEVIA_ENVIRONMENT_OPERATIONS;
        }
        if (sParameterName == "ConferenceTransferOnPrimaryAppearance")
        {
            return etConfigParameter.eCONFIG_CONFERENCE_TRANSFER_ON_PRIMARY_APPEARANCE;
        }
        if (sParameterName == "AutoSelectAnyIdleAppearance")
        {
            return etConfigParameter.eCONFIG_AUTO_SELECT_ANY_IDLE_APPEARANCE;
        }
        // The InstantMsg names are a separate family from EnableIM and
        // WaitForIMResponseTimeInterval. "InstantMessageEnabled" matches nothing.
        if (sParameterName == "InstantMsgServerAddress")
        {
            return etConfigParameter.eCONFIG_INSTANT_MSG_SERVER_ADDRESS;
        }
        if (sParameterName == "InstantMsgUserName")
        {
            return etConfigParameter.eCONFIG_INSTANT_MSG_USER_NAME;
        }
        if (sParameterName == "InstantMsgPassword")
        {
            return etConfigParameter.eCONFIG_INSTANT_MSG_PASSWORD;
        }
        if (sParameterName == "InstantMsgEnabled")
        {
            return etConfigParameter.eCONFIG_INSTANT_MSG_ENABLED;
        }
        if (sParameterName == "VideoPowerFrequency")
        {
            return etConfigParameter.eCONFIG_VIDEO_POWER_FREQUENCY;
        }
        if (sParameterName == "EnableH264")
        {
            return etConfigParameter.eCONFIG_ENABLE_H264;
        }
        // "EnableH263" is a prefix of "EnableH2631998", which is tested first. Exact equality
        // makes the order harmless: "EnableH263" fails here on length and matches on the next
        // comparison.
        if (sParameterName == "EnableH2631998")
        {
            return etConfigParameter.eCONFIG_ENABLE_H2631998;
        }
        if (sParameterName == "EnableH263")
        {
            return etConfigParameter.eCONFIG_ENABLE_H263;
        }
        if (sParameterName == "EnableH261")
        {
            return etConfigParameter.eCONFIG_ENABLE_H261;
        }
        if (sParameterName == "ForceLocalPayload")
        {
            return etConfigParameter.eCONFIG_FORCE_LOCAL_PAYLOAD;
        }
        if (sParameterName == "VideoMaxFrameRate")
        {
            return etConfigParameter.eCONFIG_VIDEO_MAX_FRAME_RATE;
        }
        if (sParameterName == "VideoAdaptorLogLevel")
        {
            return etConfigParameter.eCONFIG_VIDEO_ADAPTOR_LOG_LEVEL;
        }
        if (sParameterName == "VideoAdaptorLogSelectedCategories")
        {
            return etConfigParameter.eCONFIG_VIDEO_ADAPTOR_LOG_SELECTED_CATEGORIES;
        }
        // VideoH264Profile is a prefix of VideoH264ProfileIOP. Each returns its own member only on
        // full equality.
        if (sParameterName == "VideoH264Profile")
        {
            return etConfigParameter.eCONFIG_VIDEO_H264_PROFILE;
        }
        if (sParameterName == "VideoH264ProfileIOP")
        {
            return etConfigParameter.eCONFIG_VIDEO_H264_PROFILE_IOP;
        }
        if (sParameterName == "VideoH264Level")
        {
            return etConfigParameter.eCONFIG_VIDEO_H264_LEVEL;
        }
        if (sParameterName == "VideoH264Payload")
        {
            return etConfigParameter.eCONFIG_VIDEO_H264_PAYLOAD;
        }
        // The VideoH264CustomMax... names end in MBPS, FS, DPB, BR and CPB. VideoH263CustomMaxBR
        // and VideoH263CustomMaxCPB share the last two endings but map to separate H263 members.
        if (sParameterName == "VideoH264CustomMaxMBPS")
        {
            return etConfigParameter.eCONFIG_VIDEO_H264_CUSTOM_MAX_MBPS;
        }
        if (sParameterName == "VideoH264CustomMaxFS")
        {
            return etConfigParameter.eCONFIG_VIDEO_H264_CUSTOM_MAX_FS;
        }
        if (sParameterName == "VideoH264CustomMaxDPB")
        {
            return etConfigParameter.eCONFIG_VIDEO_H264_CUSTOM_MAX_DPB;
        }
        if (sParameterName == "VideoH264CustomMaxBR")
        {
            return etConfigParameter.eCONFIG_VIDEO_H264_CUSTOM_MAX_BR;
        }
        if (sParameterName == "VideoH264CustomMaxCPB")
        {
            return etConfigParameter.eCONFIG_VIDEO_H264_CUSTOM_MAX_CPB;
        }
        if (sParameterName == "VideoH263Payload")
        {
            return etConfigParameter.eCONFIG_VIDEO_H263_PAYLOAD;
        }
        if (sParameterName == "VideoH263MaxBitRate")
        {
            return etConfigParameter.eCONFIG_VIDEO_H263_MAX_BIT_RATE;
        }
        // The H263 picture names differ by a few capital letters, such as SQCIF, QCIF and CIF.
        // "VideoH263CIF4MPI" maps to eCONFIG_VIDEO_H263_CI_F4_MPI, another member that no single
        // rule derives from its literal.
        if (sParameterName == "VideoH263SQCIFMPI")
        {
            return etConfigParameter.eCONFIG_VIDEO_H263_SQCIFMPI;
        }
        if (sParameterName == "VideoH263QCIFMPI")
        {
            return etConfigParameter.eCONFIG_VIDEO_H263_QCIFMPI;
        }
        if (sParameterName == "VideoH263CIFMPI")
        {
            return etConfigParameter.eCONFIG_VIDEO_H263_CIFMPI;
        }
        if (sParameterName == "VideoH263CIF4MPI")
        {
            return etConfigParameter.eCONFIG_VIDEO_H263_CI_F4_MPI;
        }
        if (sParameterName == "VideoH263CustomMPI")
        {
            return etConfigParameter.eCONFIG_VIDEO_H263_CUSTOM_MPI;
        }
        if (sParameterName == "VideoH263CustomMaxX")
        {
            return etConfigParameter.eCONFIG_VIDEO_H263_CUSTOM_MAX_X;
        }
        if (sParameterName == "VideoH263CustomMaxY")
        {
            return etConfigParameter.eCONFIG_VIDEO_H263_CUSTOM_MAX_Y;
        }
        // The four Annex names differ only in their final letter. The ordinal comparison runs to
        // that last character before it separates F, I, T and J.
        if (sParameterName == "VideoH263AnnexF")
        {
            return etConfigParameter.eCONFIG_VIDEO_H263_ANNEX_F;
        }
        if (sParameterName == "VideoH263AnnexI")
        {
            return etConfigParameter.eCONFIG_VIDEO_H263_ANNEX_I;
        }
        if (sParameterName == "VideoH263AnnexT")
        {
            return etConfigParameter.eCONFIG_VIDEO_H263_ANNEX_T;
        }
        if (sParameterName == "VideoH263AnnexJ")
        {
            return etConfigParameter.eCONFIG_VIDEO_H263_ANNEX_J;
        }
        // "VideoH263RTPRFC" maps to eCONFIG_VIDEO_H263_RTPRFC, with no split in the member.
        if (sParameterName == "VideoH263RTPRFC")
        {
            return etConfigParameter.eCONFIG_VIDEO_H263_RTPRFC;
        }
        if (sParameterName == "VideoH263CustomMaxBR")
        {
            return etConfigParameter.eCONFIG_VIDEO_H263_CUSTOM_MAX_BR;
        }
        if (sParameterName == "VideoH263CustomMaxCPB")
        {
            return etConfigParameter.eCONFIG_VIDEO_H263_CUSTOM_MAX_CPB;
        }
        // The four VideoPIP names share the prefix and differ in their last word.
        // "VideoPipLocation", with lower-case letters, misses.
        if (sParameterName == "VideoPIPLocation")
        {
            return etConfigParameter.eCONFIG_VIDEO_PIP_LOCATION;
        }
        if (sParameterName == "VideoPIPWindowSize")
        {
            return etConfigParameter.eCONFIG_VIDEO_PIP_WINDOW_SIZE;
        }
        if (sParameterName == "VideoPIPMobility")
        {
            return etConfigParameter.eCONFIG_VIDEO_PIP_MOBILITY;
        }
        if (sParameterName == "VideoPIPVisibility")
        {
            return etConfigParameter.eCONFIG_VIDEO_PIP_VISIBILITY;
        }
        if (sParameterName == "VideoAutoFullScreen")
        {
            return etConfigParameter.eCONFIG_VIDEO_AUTO_FULL_SCREEN;
        }
        if (sParameterName == "VideoPreferredCamera")
        {
            return etConfigParameter.eCONFIG_VIDEO_PREFERRED_CAMERA;
        }
        // The VideoEnable... names here are separate from VideoEnableQOS and VideoEnableDynamicBW
        // higher up, though they share the same prefix.
        if (sParameterName == "VideoEnableFlickerReduction")
        {
            return etConfigParameter.eCONFIG_VIDEO_ENABLE_FLICKER_REDUCTION;
        }
        if (sParameterName == "VideoEnableDenoising")
        {
            return etConfigParameter.eCONFIG_VIDEO_ENABLE_DENOISING;
        }
        if (sParameterName == "VideoEnableFrameUpScale")
        {
            return etConfigParameter.eCONFIG_VIDEO_ENABLE_FRAME_UP_SCALE;
        }
        if (sParameterName == "VideoEnableInterpolateScaling")
        {
            return etConfigParameter.eCONFIG_VIDEO_ENABLE_INTERPOLATE_SCALING;
        }
        if (sParameterName == "VideoPerformanceMode")
        {
            return etConfigParameter.eCONFIG_VIDEO_PERFORMANCE_MODE;
        }
        if (sParameterName == "VideoCPUPriority")
        {
            return etConfigParameter.eCONFIG_VIDEO_CPU_PRIORITY;
        }
        // H2631998DynamicPayload is a separate member from the EnableH2631998 flag. Neither
        // literal matches the other.
        if (sParameterName == "H2631998DynamicPayload")
        {
            return etConfigParameter.eCONFIG_H2631998_DYNAMIC_PAYLOAD;
        }
        // As the 533rd and last test, this name costs the most comparisons of any name that
        // matches.
        if (sParameterName == "VideoLibraryVersion")
        {
            return etConfigParameter.eCONFIG_VIDEO_LIBRARY_VERSION;
        }

        // Reached only when all 533 comparisons fail: a null or empty argument, a name with
        // different case or extra whitespace, or a name not listed. Callers can test for
        // eCONFIG_UNDEFINED instead of catching an exception. Any new name must be added as a
        // branch above this return, since code placed after it would never run.
        return etConfigParameter.eCONFIG_UNDEFINED;
    }
}
}
