/*
 * Turns the text names of phone settings into members of one numbered enum and turns those members
 * back into text, so other code can store and switch on a compact integer instead of comparing
 * strings. The enum numbers its real entries by position from 0 upward. It keeps -1 apart as the
 * "not recognised" result and ends with a member whose value equals the number of real entries.
 * GetParamEnumFromParamName walks one long if/else chain of exact string comparisons and falls
 * back to the -1 member. GetParamNameFromParamEnum walks a parallel chain over enum values and
 * falls back to null. Neither method reads or writes a field, so the two share no state and can be
 * called in any order, any number of times.
 */
using System;

/// <summary>
/// The class has no fields, constructors or instance members, so nothing is ever created from it.
/// Callers reach the two static lookups directly and name the nested enum from outside as
/// SparkConfig.etConfigParameter.
/// </summary>
public class SparkConfig
{
    /// <summary>
    /// Only eCONFIG_UNDEFINED and eCONFIG_GROUP_ALLOCATION carry explicit values. Every later
    /// member is one more than the member declared above it, so a member's number depends only on
    /// its position. Inserting, removing or reordering a member renumbers every member below it.
    /// Adding one entry just above eCONFIG_COUNT changes only eCONFIG_COUNT, from 426 to 427, but
    /// adding one near the top shifts hundreds of values. The blank lines and banner comments
    /// between groups have no effect on numbering or on either lookup. The underlying type is the
    /// default int.
    /// </summary>
    public enum etConfigParameter
    {
        /// <summary>
        /// At -1 this value sits below the 0-based run of real settings, so it cannot equal any of
        /// them. GetParamEnumFromParamName returns it for any text that matches no branch,
        /// including null, the empty string and names that differ only in letter case.
        /// GetParamNameFromParamEnum has no branch for it and returns null.
        /// </summary>
        eCONFIG_UNDEFINED = -1,

        /// <summary>   Allocation of groups. </summary>
        eCONFIG_GROUP_ALLOCATION = 0, // Allocation of Groups (read, not changeable) (Fixed and RandomFixed)
        /// <summary>
        /// Value 1. The only text that resolves here is "SignalingProtocolAllocation", spelled with
        /// a single l in "Signaling".
        /// </summary>
        eCONFIG_SIGNALING_PROTOCOL_ALLOCATION, // Holds the protocol (read, not changeable) 
        /// <summary>
        /// Value 2, text name "SettingsFileSecureDownloadRequired". Its neighbour below has value 3
        /// and the name "SettingsFileAcceptSecureDownloadOnly". The lookup compares whole strings,
        /// so a shared prefix such as "SettingsFile" matches neither and gives eCONFIG_UNDEFINED.
        /// </summary>
        eCONFIG_SETTINGS_FILE_SECURE_DOWNLOAD_REQUIRED, // Force phone to only download secure settings file (https or tftps) (Boolean) (default)
        eCONFIG_SETTINGS_FILE_ACCEPT_SECURE_DOWNLOAD_ONLY, // Force phone to accept only secure settings file (https or tftps) (Boolean)  nothing else allowed
        /// <summary>
        /// Value 4 pairs with "PhoneModelIdentifierComplete", and value 5 on the next line pairs
        /// with "PhoneModelIdentifierShortCode". Both chains test them in this order.
        /// </summary>
        eCONFIG_PHONE_MODEL_IDENTIFIER_COMPLETE,
        eCONFIG_PHONE_MODEL_IDENTIFIER_SHORT_CODE,
        /// <summary>
        /// Value 6, text name "PhoneComCode". The next member, value 7, uses "PhoneSerialNumber".
        /// </summary>
        eCONFIG_PHONE_COM_CODE,  // Model
        eCONFIG_PHONE_SERIAL_NUMBER,
        /// <summary>
        /// Value 8 pairs with "PrintedWiredBoardComCode", and value 9 below pairs with
        /// "PrintedWiredBoardSerialNumber". The words spelled out in the member names are spelled
        /// out in the text names as well.
        /// </summary>
        eCONFIG_PRINTED_WIRED_BOARD_COM_CODE,
        eCONFIG_PRINTED_WIRED_BOARD_SERIAL_NUMBER,
        /// <summary>
        /// Value 10, text name "OwnMacAddress" with "Mac" in mixed case. Matching uses string
        /// equality, so "OwnMACAddress" would not resolve and would give eCONFIG_UNDEFINED.
        /// </summary>
        eCONFIG_OWN_MAC_ADDRESS,  //  identifying group
        /// <summary>
        /// Value 11 pairs with "HwVersion", and value 12 on the next line pairs with
        /// "HwGeneration". Both use "Hw" in exactly that casing.
        /// </summary>
        eCONFIG_HW_VERSION,
        eCONFIG_HW_GENERATION,
        /// <summary>
        /// Value 13, the last member before the first blank-line break. Its text name is
        /// "AudioZeroDbmMode", with "Dbm" lower-case after the capital D.
        /// </summary>
        eCONFIG_AUDIO_ZERO_DBM_MODE, // High (+3.7dBm0) or Normal (0dBm0)

        /// <summary>
        /// Opens a run of members with no gaps in their values. This one is 14, and each following
        /// line adds one, up to eCONFIG_ADDITIONAL_FORWARDING_FEATURES at 56. Text name
        /// "ProvideOptionsScreen".
        /// </summary>
        eCONFIG_PROVIDE_OPTIONS_SCREEN, // Show Options Screen
        /// <summary>
        /// Value 15, text name "ProvideNetworkInfoScreen". The member below, value 16, uses
        /// "ProvideLogout".
        /// </summary>
        eCONFIG_PROVIDE_NETWORK_INFO_SCREEN, // Display Network Information (network info screen)
        eCONFIG_PROVIDE_LOGOUT, // Unregistration by User Allowed
        /// <summary>
        /// Value 17, text name "EnableCallLog". It is followed by "EnableRedial" at 18 and
        /// "EnableRedialList" at 19. Because matching is by equality, "EnableRedial" resolves only
        /// to 18 and never to the longer name at 19.
        /// </summary>
        eCONFIG_ENABLE_CALL_LOG, // Enable the call log screens
        eCONFIG_ENABLE_REDIAL,
        eCONFIG_ENABLE_REDIAL_LIST,
        /// <summary>
        /// Value 20 pairs with "EnableContacts", and value 21 below pairs with
        /// "EnableModifyContacts". A prefix shared by two names never makes them interchangeable
        /// here.
        /// </summary>
        eCONFIG_ENABLE_CONTACTS, // Enable Contacts Screens
        eCONFIG_ENABLE_MODIFY_CONTACTS,
        /// <summary>
        /// Value 22, text name "EnablePresence". The next member, value 23, uses "EnableIM" with
        /// both letters capitalised.
        /// </summary>
        eCONFIG_ENABLE_PRESENCE,
        eCONFIG_ENABLE_IM,
        eCONFIG_MODULAR_MESSAGING_ENABLED, // Enable Messaging application
        /// <summary>
        /// Value 25, text name "EnableG711Alaw" with a capital A. The next member, value 26, is
        /// spelled "EnableG711mulaw" with a lower-case m. Comparison is case-sensitive, so
        /// "EnableG711Mulaw" or "EnableG711ALaw" gives eCONFIG_UNDEFINED.
        /// </summary>
        eCONFIG_ENABLE_G711_ALAW, // Use G711A Codec
        eCONFIG_ENABLE_G711MULAW,
        /// <summary>
        /// Values 27, 28 and 29 on this and the next two lines pair with "EnableG729", "EnableG722"
        /// and "EnableG726". The enum names drop the dot and keep only the digits, the same as the
        /// text names.
        /// </summary>
        eCONFIG_ENABLE_G729, // Use G729 Codec
        eCONFIG_ENABLE_G722, // Use G722 Codec
        eCONFIG_ENABLE_G726, // Use G726 Codec
        /// <summary>
        /// Value 30, text name "EnableVideo". Other members such as eCONFIG_USER_ENABLE_VIDEO (329,
        /// "UserEnableVideo") and eCONFIG_PROVIDE_VIDEO_OPTION (33, "ProvideVideoOption") are
        /// separate entries. Each resolves only from its own exact spelling.
        /// </summary>
        eCONFIG_ENABLE_VIDEO, // Enable video
        eCONFIG_PROVIDE_EXCHANGE_CALENDAR, // Enable calendar feature
        eCONFIG_PROVIDE_EXCHANGE_CONTACTS, // Enable exchange
        eCONFIG_PROVIDE_VIDEO_OPTION, // Video Options
        /// <summary>
        /// Value 34 pairs with "ShowPhoneScreenOnCall", and value 35 on the next line pairs with
        /// "ShowPhoneScreenOnAlert".
        /// </summary>
        eCONFIG_SHOW_PHONE_SCREEN_ON_CALL, // Show Phone Screen on Call (call screen)
        eCONFIG_SHOW_PHONE_SCREEN_ON_ALERT, // Show Phone Screen on Alerting (alert screen)
        /// <summary>
        /// Value 36, text name "DisplayCallTimers". Value 37 below uses "UseVisualAlerting".
        /// </summary>
        eCONFIG_DISPLAY_CALL_TIMERS, // Display Call Duration
        eCONFIG_USE_VISUAL_ALERTING, // Use Visual Alerting
        /// <summary>
        /// Value 38, text name "EffectOfRedialButton". It is not linked in code to
        /// eCONFIG_ENABLE_REDIAL at 18; each is a separate key with its own branch in both chains.
        /// </summary>
        eCONFIG_EFFECT_OF_REDIAL_BUTTON, // Effect of Redial Button (when pressing redial)
        eCONFIG_DEFAULT_AUDIO_PATH, // Default Audio Path
        /// <summary>
        /// Value 40 pairs with "AutoAnswerMode", and value 41 below pairs with "BacklightOffTimer".
        /// The lookups only name settings; they never parse or check timer values.
        /// </summary>
        eCONFIG_AUTO_ANSWER_MODE, // Auto Answer Mode
        eCONFIG_BACKLIGHT_OFF_TIMER, // Backlight off Timer
        eCONFIG_BUTTON_CLICKS_ENABLED, // Button Clicks
        /// <summary>
        /// Value 43, text name "ErrortoneEnabled" with a lower-case t. "ErrorToneEnabled" gives
        /// eCONFIG_UNDEFINED. The member above, value 42, uses "ButtonClicksEnabled".
        /// </summary>
        eCONFIG_ERRORTONE_ENABLED, // Error Tone
        eCONFIG_PERSONAL_RING_TONE_PATTERN, // Personal Ring Tone Pattern
        /// <summary>
        /// Value 45. Only "HandsfreeOperationalMode" resolves here. Passing the other name
        /// mentioned on this line, "AdjunctOperationalMode", to GetParamEnumFromParamName gives
        /// eCONFIG_UNDEFINED, because no branch tests that spelling.
        /// </summary>
        eCONFIG_HANDSFREE_OPERATIONAL_MODE, // equals AdjunctOperationalMode in API  (Invalid, Bidirectional, HandsFreeOnly, ListenOnly)
        /// <summary>
        /// Value 46, text name "HeadsetOperationalMode". The mode words listed beside these entries
        /// describe the stored values, which this class never reads or checks.
        /// </summary>
        eCONFIG_HEADSET_OPERATIONAL_MODE, // equals HeadsetOperationalMode in API   (Invalid, Bidirectional, Disabled)
        eCONFIG_AUDIO_ALERT_MODE, // (Call Appearance, Bridged Appearance, Priority Call)
        /// <summary>
        /// Value 48, text name "MaxSessionAppearances". Value 47 above uses "AudioAlertMode".
        /// </summary>
        eCONFIG_MAX_SESSION_APPEARANCES, // max session appearances
        eCONFIG_ENABLE_ALPHANUMERIC_DIALING,
        eCONFIG_PROVIDE_EDITED_DIALING,
        /// <summary>
        /// Value 51, text name "CraftProcedureRestrictions". Its neighbours are
        /// "ProvideEditedDialing" at 50 and "EnhancedLocalDialingEnabled" at 52.
        /// </summary>
        eCONFIG_CRAFT_PROCEDURE_RESTRICTIONS,
        eCONFIG_ENHANCED_LOCAL_DIALING_ENABLED,
        eCONFIG_CALL_TYPE_DIGIT_CONVERSION_SUPPORT,
        /// <summary>
        /// Value 54, text name "SendDtmfType" with "Dtmf" in mixed case. eCONFIG_DTMF_PAYLOAD_TYPE
        /// at 242 instead uses "DTMFPayloadType" in capitals. Each must be passed with its own
        /// casing.
        /// </summary>
        eCONFIG_SEND_DTMF_TYPE,
        eCONFIG_ACTIVATE_AUTO_HOLD, // Auto Hold for Second Call
        /// <summary>
        /// Value 56 closes the gap-free run that began at 14. Its text name is
        /// "AdditionalForwardingFeatures". The blank line after it has no effect on the next value,
        /// 57.
        /// </summary>
        eCONFIG_ADDITIONAL_FORWARDING_FEATURES, // Additional Forwarding Features

        /// <summary>
        /// Value 57, text name "PhoneScreenExtURL" with "URL" in capitals.
        /// eCONFIG_CONFERENCE_SERVER_URI at 184 uses "Uri" in mixed case, so the casing of such
        /// suffixes differs from entry to entry and must be copied exactly.
        /// </summary>
        eCONFIG_PHONE_SCREEN_EXT_URL, // Phone Screen Extension URL
        /// <summary>
        /// Value 58 pairs with "MaxLocalConferenceParties", and value 59 on the next line pairs
        /// with "ConferenceType".
        /// </summary>
        eCONFIG_MAX_LOCAL_CONFERENCE_PARTIES, // Max Audio Conference Parties 
        eCONFIG_CONFERENCE_TYPE,

        /// <summary>
        /// Value 60, text name "SelectRingingCallAppearanceOnOffHook". Value 61 below uses
        /// "SelectRingingBridgedAppearanceOnOffHook". The two differ only in the middle word, and
        /// neither resolves from the other.
        /// </summary>
        eCONFIG_SELECT_RINGING_CALL_APPEARANCE_ON_OFF_HOOK,
        eCONFIG_SELECT_RINGING_BRIDGED_APPEARANCE_ON_OFF_HOOK,

        // visiting user
        eCONFIG_VISITING_USER_MODE, // (disabled enabled system-locked)
        /// <summary>
        /// Value 63, text name "QuickLoginStatus". The member above it, under the visiting-user
        /// banner, is 62 and uses "VisitingUserMode".
        /// </summary>
        eCONFIG_QUICK_LOGIN_STATUS, // (Success Fail Busy Partial)

        // call forwarding
        // ===============

        eCONFIG_CALL_FWD_ALL_ADDR,
        /// <summary>
        /// Value 65, text name "CallFwdAllActive". The forwarding members alternate address and
        /// active flag: 64 "CallFwdAllAddr", 65 "CallFwdAllActive", 66 "CallFwdBusyAddr", 67
        /// "CallFwdBusyActive", 68 "CallFwdNoAnsAddr", 69 "CallFwdNoAnsActive".
        /// </summary>
        eCONFIG_CALL_FWD_ALL_ACTIVE,

        eCONFIG_CALL_FWD_BUSY_ADDR,
        /// <summary>
        /// Value 67. These "CallFwd" names are separate from the "CallForward" entries at 211 to
        /// 213. "CallForwardBusyActive", for example, matches nothing and gives eCONFIG_UNDEFINED.
        /// </summary>
        eCONFIG_CALL_FWD_BUSY_ACTIVE,

        eCONFIG_CALL_FWD_NO_ANS_ADDR,
        /// <summary>
        /// Value 69, text name "CallFwdNoAnsActive", the last of the six forwarding pairs. The AGC
        /// group that follows starts at 70.
        /// </summary>
        eCONFIG_CALL_FWD_NO_ANS_ACTIVE,

        // AGC - AUTOMATIC GAIN CONTROL
        // ============================
        eCONFIG_AGC_FOR_HANDSET,
        /// <summary>
        /// Value 71, text name "AgcForHeadset". The group is 70 "AgcForHandset", 71 "AgcForHeadset"
        /// and 72 "AgcForSpeaker", with "Agc" in mixed case in every one.
        /// </summary>
        eCONFIG_AGC_FOR_HEADSET,
        eCONFIG_AGC_FOR_SPEAKER,


        /// <summary>
        /// Value 73, text name "AudioEnvironmentSelectionIndex". The index value itself is never
        /// read here; only the key is mapped.
        /// </summary>
        eCONFIG_AUDIO_ENVIRONMENT_SELECTION_INDEX, // selection of prepared audio parameters


        // SIDETONE
        // ========

        eCONFIG_SIDETONE_SETTINGS_HEADSET, // "Disable" "Headset2ndCall" "nx dB" where nx dB in the range -50..0 and may contain a fractional part with two digits (e.g. 39.12)
        /// <summary>
        /// Value 75, text name "SidetoneSettingsHandset". The headset variant above it is 74. The
        /// value formats noted beside them are not checked by this class, which only converts the
        /// key.
        /// </summary>
        eCONFIG_SIDETONE_SETTINGS_HANDSET, // "Disable" "Handset2ndCall" "nx dB" where nx dB in the range -50..0 and may contain a fractional part with two digits (e.g. 39.12)

        /// <summary>
        /// Value 76, text name "RedirectTone". This is one of the few short single-word-pair names,
        /// so a case slip such as "Redirecttone" gives eCONFIG_UNDEFINED.
        /// </summary>
        eCONFIG_REDIRECT_TONE, // 36 characters RedirectTone="toneset xx"


        /// <summary>
        /// Value 77, text name "SipUserDisplayname" with a lower-case n in "name".
        /// "SipUserDisplayName" does not resolve.
        /// </summary>
        eCONFIG_SIP_USER_DISPLAYNAME,

        /// <summary>
        /// Value 78 pairs with "Favorites", and value 79 two lines below pairs with
        /// "PersonalLabels". Both are plain names with no prefix.
        /// </summary>
        eCONFIG_FAVORITES,

        eCONFIG_PERSONAL_LABELS,

        /// <summary>
        /// Value 80, text name "CngLabel". The default label mentioned beside it is not produced
        /// anywhere in this class.
        /// </summary>
        eCONFIG_CNG_LABEL, // Menu label (default: "OUTGOING CALLS")

        // phone settings group
        // ===================
        eCONFIG_DISPLAY_BRIGHTNESS, // default: 50 
        /// <summary>
        /// Value 82, text name "DisplayContrast". The brightness member above it is 81,
        /// "DisplayBrightness". The defaults noted beside both are not applied here.
        /// </summary>
        eCONFIG_DISPLAY_CONTRAST, // default: 50

        /// <summary>
        /// Value 83, text name "Skins". Value 84 on the next line uses "CurrentSkin". The lookups
        /// never split or check the comma-separated content; they only map the key.
        /// </summary>
        eCONFIG_SKINS, // comma separated list of available skins
        eCONFIG_CURRENT_SKIN, // one of the skins above which is currently active

        /// <summary>
        /// Value 85 pairs with "Logos", and value 86 on the next line pairs with "CurrentLogo".
        /// They mirror the skin pair above.
        /// </summary>
        eCONFIG_LOGOS, // comma separated list of available logos
        eCONFIG_CURRENT_LOGO, // one of the logos above which is currently active

        /// <summary>
        /// Values 87 to 92 on this and the next five lines pair with "SystemLanguageFile",
        /// "UserPreferredLanguage", "LanguageFileInUse", "BuiltinLanguageSelectable",
        /// "LanguagesResourceList" and "LanguageFileResourceList". Note the plural "Languages" in
        /// the fifth name only.
        /// </summary>
        eCONFIG_SYSTEM_LANGUAGE_FILE,
        eCONFIG_USER_PREFERRED_LANGUAGE,
        eCONFIG_LANGUAGE_FILE_IN_USE,
        eCONFIG_BUILTIN_LANGUAGE_SELECTABLE,
        eCONFIG_LANGUAGES_RESOURCE_LIST, // list of available builtin languages
        eCONFIG_LANGUAGE_FILE_RESOURCE_LIST, // list of available other languages

        /// <summary>
        /// Value 93, text name "Country". Being a single word, it shows that matching is exact:
        /// "country" or "Country " with a trailing space gives eCONFIG_UNDEFINED.
        /// </summary>
        eCONFIG_COUNTRY,
        eCONFIG_INPUT_METHOD,
        /// <summary>
        /// Value 95, text name "FontInUse". It is separate from eCONFIG_LANGUAGE_FONT at 344,
        /// "LanguageFont".
        /// </summary>
        eCONFIG_FONT_IN_USE,

        /// <summary>
        /// Value 96, text name "MaxNumberOfAdditionalLanguages".
        /// </summary>
        eCONFIG_MAX_NUMBER_OF_ADDITIONAL_LANGUAGES,

        /// <summary>
        /// Values 97 to 103 on this and the next six lines pair with "DateFormat", "TimeFormat",
        /// "OffsetToGmtTime", "DaylightSavingSettingMode", "DaylightSavingTimeOffset",
        /// "DaylightSavingTimeStart" and "DaylightSavingTimeStop". "Gmt" is in mixed case.
        /// </summary>
        eCONFIG_DATE_FORMAT,
        eCONFIG_TIME_FORMAT,
        eCONFIG_OFFSET_TO_GMT_TIME,
        /// <summary>
        /// Value 100. The three modes listed beside it are stored values that this class never
        /// interprets.
        /// </summary>
        eCONFIG_DAYLIGHT_SAVING_SETTING_MODE, // disabled, enabled, automatic
        eCONFIG_DAYLIGHT_SAVING_TIME_OFFSET,
        eCONFIG_DAYLIGHT_SAVING_TIME_START,
        eCONFIG_DAYLIGHT_SAVING_TIME_STOP,

        // network settings group
        // =======================
        eCONFIG_OWN_IP_ADDRESS,
        /// <summary>
        /// Value 105, text name "VirtualIPAddress". It and eCONFIG_OWN_IP_ADDRESS above it (104,
        /// "OwnIPAddress") spell "IP" in capitals. eCONFIG_RTCP_MONITORING_IP_ADDRESS (177,
        /// "RtcpMonitoringIpAddress") and eCONFIG_FAR_END_AUDIO_IP_ADDRESS (264,
        /// "FarEndAudioIpAddress") use "Ip".
        /// </summary>
        eCONFIG_VIRTUAL_IP_ADDRESS,

        /// <summary>
        /// Value 106 pairs with "DefaultGatewayAddressList", 107 with "RouterInUse" and 108 with
        /// "SubnetMask".
        /// </summary>
        eCONFIG_DEFAULT_GATEWAY_ADDRESS_LIST,
        eCONFIG_ROUTER_IN_USE,
        eCONFIG_SUBNET_MASK,

        // ip settings
        eCONFIG_USE_DHCP,
        /// <summary>
        /// Value 110, text name "DhcpChaddrFieldNumber". The member above, value 109, is spelled
        /// "UseDHCP" in capitals, while this group continues with "Dhcp" in mixed case: 111
        /// "DhcpSiteSpecificOptionNumber" and 112 "DhcpLeaseViolationFlag".
        /// </summary>
        eCONFIG_DHCP_CHADDR_FIELD_NUMBER,
        eCONFIG_DHCP_SITE_SPECIFIC_OPTION_NUMBER,
        eCONFIG_DHCP_LEASE_VIOLATION_FLAG,

        // icmp
        eCONFIG_ICMP_DEST_UNREACHABLE_GENERATION,
        /// <summary>
        /// Value 114, text name "IcmpRedirectProcessing". The member above, 113, uses
        /// "IcmpDestUnreachableGeneration".
        /// </summary>
        eCONFIG_ICMP_REDIRECT_PROCESSING,

        // network performance and diagnostics
        eCONFIG_MTU_SIZE,

        /// <summary>
        /// Value 116, text name "Ethernet1InterfaceStatus". Value 117 below uses
        /// "Ethernet2InterfaceStatus". The MTU member above them is 115, spelled "MTUSize" in
        /// capitals.
        /// </summary>
        eCONFIG_ETHERNET1_INTERFACE_STATUS,
        eCONFIG_ETHERNET2_INTERFACE_STATUS,

        // ethernet 1 - main
        eCONFIG_PO_E_CONSERVATION_SUPPORT,
        /// <summary>
        /// Value 119, text name "PoEConservationMode". The member above, 118, is
        /// "PoEConservationSupport". The enum spells these PO_E, but the text keeps "PoE", and only
        /// that spelling resolves.
        /// </summary>
        eCONFIG_PO_E_CONSERVATION_MODE,
        // Layer 2 QoS
        eCONFIG_LAYER2_PRIORITY_FOR_AUDIO,
        /// <summary>
        /// Value 121, text name "Layer2PriorityForSignalling" with a double l.
        /// eCONFIG_DSCP_FOR_SIGNALING at 123 uses "DscpForSignaling" with a single l, and each
        /// resolves only from its own spelling.
        /// </summary>
        eCONFIG_LAYER2_PRIORITY_FOR_SIGNALLING,

        // Layer 3 QoS
        eCONFIG_DSCP_FOR_AUDIO,
        /// <summary>
        /// Value 123, text name "DscpForSignaling". The audio counterpart above is 122,
        /// "DscpForAudio".
        /// </summary>
        eCONFIG_DSCP_FOR_SIGNALING,

        /// <summary>
        /// Value 124, text name "Layer2QosMode".
        /// </summary>
        eCONFIG_LAYER2_QOS_MODE,

        // layer 2 vlan tagging
        eCONFIG_VLAN_ID,
        /// <summary>
        /// Value 126 pairs with "VlanIdInitValue", and value 127 below pairs with "VlanTestTimer".
        /// The plain "VlanId" above is 125 and is not a prefix match for either.
        /// </summary>
        eCONFIG_VLAN_ID_INIT_VALUE,
        eCONFIG_VLAN_TEST_TIMER,

        // ethernet 2 - pc
        eCONFIG_ETHERNET2_INTERFACE_VLAN_SEPARATION,
        /// <summary>
        /// Value 129 pairs with "Ethernet2InterfaceVlanId", and value 130 below pairs with
        /// "Ethernet2InterfacePriority". The separation flag above is 128.
        /// </summary>
        eCONFIG_ETHERNET2_INTERFACE_VLAN_ID,
        eCONFIG_ETHERNET2_INTERFACE_PRIORITY,

        /// <summary>
        /// Value 131, text name "LayerQosTaggingStatus", with no digit after "Layer", unlike
        /// "Layer2QosMode" at 124. Value 132 below uses "VlanIdInUse".
        /// </summary>
        eCONFIG_LAYER_QOS_TAGGING_STATUS,
        eCONFIG_VLAN_ID_IN_USE,

        // 802 1x
        eCONFIG_DOT1X_STATUS,
        /// <summary>
        /// Values 134 to 137 on this and the next three lines pair with "Dot1xMode",
        /// "Dot1xIdentifier", "Dot1xPassword" and "Dot1xEAPMethods". The status member above is
        /// 133. "EAP" is in capitals, while "Dot1x" has a lower-case x.
        /// </summary>
        eCONFIG_DOT1X_MODE,
        eCONFIG_DOT1X_IDENTIFIER,
        eCONFIG_DOT1X_PASSWORD,
        eCONFIG_DOT1X_EAP_METHODS,

        eCONFIG_USE_DEFAULT_FILE_BASED_UPDATE_CHECKS,
        eCONFIG_USE_DEFAULT_SERVER_BASED_UPDATE_CHECKS,

        // http/tftp file server settings
        // ==============================
        eCONFIG_APPLICATION_NAME_TO_EXECUTE,
        /// <summary>
        /// Value 141 pairs with "ApplicationNameInUse", 142 with "BackupSoftwareName" and 143 with
        /// "UpgradeFileName". The member above under the banner, 140, is
        /// "ApplicationNameToExecute".
        /// </summary>
        eCONFIG_APPLICATION_NAME_IN_USE,
        eCONFIG_BACKUP_SOFTWARE_NAME,
        eCONFIG_UPGRADE_FILE_NAME,

        /// <summary>
        /// Values 144 to 146 pair with "DnsServerList", "DnsServerInUse" and "DnsDomain".
        /// </summary>
        eCONFIG_DNS_SERVER_LIST,
        eCONFIG_DNS_SERVER_IN_USE,
        eCONFIG_DNS_DOMAIN,

        /// <summary>
        /// Values 147 to 154 on this and the next seven lines pair with the file-server names, from
        /// "FileServerHttpDownloadList" through "PortForTlsDownload". "Http" and "Tls" are always
        /// in mixed case in these names.
        /// </summary>
        eCONFIG_FILE_SERVER_HTTP_DOWNLOAD_LIST,
        eCONFIG_FILE_SERVER_HTTP_DOWNLOAD_IN_USE,
        eCONFIG_FILE_SERVER_TLS_DOWNLOAD_LIST,
        eCONFIG_FILE_SERVER_TLS_DOWNLOAD_IN_USE,
        eCONFIG_DIRECTORY_FOR_HTTP_DOWNLOAD,
        eCONFIG_DIRECTORY_FOR_TLS_DOWNLOAD,
        eCONFIG_PORT_FOR_HTTP_DOWNLOAD,
        eCONFIG_PORT_FOR_TLS_DOWNLOAD,

        // call server settings
        // ====================
        eCONFIG_CONFIGURATION_SERVER_LIST,
        /// <summary>
        /// Value 156, text name "ConfigurationServerInUse". The list member above under the banner
        /// is 155. Like the other list/in-use pairs, the two are separate keys.
        /// </summary>
        eCONFIG_CONFIGURATION_SERVER_IN_USE,

        /// <summary>
        /// Value 157 pairs with "SipRegistrarList", and value 158 below pairs with
        /// "SipRegistrarInUse".
        /// </summary>
        eCONFIG_SIP_REGISTRAR_LIST,
        eCONFIG_SIP_REGISTRAR_IN_USE,

        eCONFIG_SIP_PROXY_SERVER_LIST,
        eCONFIG_SIP_PROXY_SERVER_IN_USE,
        /// <summary>
        /// Value 161, text name "SipProxyServerVersion". The proxy list and in-use members above
        /// are 159 and 160. Value 162 below uses "SipDomain".
        /// </summary>
        eCONFIG_SIP_PROXY_SERVER_VERSION,
        eCONFIG_SIP_DOMAIN,

        eCONFIG_DEFAULT_SIP_PORT,
        /// <summary>
        /// Value 164, text name "DefaultSipPortSecure". The member above, 163, is "DefaultSipPort".
        /// Equality matching means "DefaultSipPort" always resolves to 163, even though it is a
        /// prefix of this name.
        /// </summary>
        eCONFIG_DEFAULT_SIP_PORT_SECURE,
        eCONFIG_PRESENCE_SERVER_LIST,
        /// <summary>
        /// Value 166, text name "PresenceServerInUse". The list is 165.
        /// </summary>
        eCONFIG_PRESENCE_SERVER_IN_USE,

        /// <summary>
        /// Values 167 to 174 on this and the next seven lines are four list/in-use pairs:
        /// message-waiting, music-on-hold, SNTP ("SntpServerList" 171, "SntpServerInUse" 172) and
        /// one more server pair at 173 and 174.
        /// </summary>
        eCONFIG_MESSAGE_WAITING_IND_SERVER_LIST,
        eCONFIG_MESSAGE_WAITING_IND_SERVER_IN_USE,
        eCONFIG_MUSIC_ON_HOLD_SERVER_LIST,
        eCONFIG_MUSIC_ON_HOLD_SERVER_IN_USE,
        eCONFIG_SNTP_SERVER_LIST,
        eCONFIG_SNTP_SERVER_IN_USE,
        eCONFIG_MODULAR_MESSAGING_SERVER_LIST,
        eCONFIG_MODULAR_MESSAGING_SERVER_IN_USE,
        eCONFIG_DEFAULT_MODULAR_MESSAGING_SERVER_PORT,
        /// <summary>
        /// Value 176, text name "SysLogServerAddress" with a capital L. This matches
        /// "SysLogEnabled" (274) and "SysLogLevel" (275).
        /// </summary>
        eCONFIG_SYS_LOG_SERVER_ADDRESS,
        eCONFIG_RTCP_MONITORING_IP_ADDRESS,
        /// <summary>
        /// Value 178, text name "RtcpMonitoringPortNumber". The address member above is 177,
        /// "RtcpMonitoringIpAddress".
        /// </summary>
        eCONFIG_RTCP_MONITORING_PORT_NUMBER,
        // Exchange Server
        eCONFIG_EXCHANGE_SERVER_LIST,
        eCONFIG_EXCHANGE_SERVER_IN_USE,
        // CNA server
        eCONFIG_CNA_SERVER_LIST,
        eCONFIG_CNA_SERVER_IN_USE,
        /// <summary>
        /// Value 183, text name "CnaRegistrationPort". The list and in-use members above are 181
        /// "CnaServerList" and 182 "CnaServerInUse".
        /// </summary>
        eCONFIG_CNA_REGISTRATION_PORT,

        /// <summary>
        /// Value 184, text name "ConferenceServerUri". Value 185 below uses
        /// "ConferenceServerInUse".
        /// </summary>
        eCONFIG_CONFERENCE_SERVER_URI,
        eCONFIG_CONFERENCE_SERVER_IN_USE,

        // Dial Plan
        eCONFIG_DIAL_PLAN_IN_NON_PPM_FORMAT,
        /// <summary>
        /// Values 187 to 192 on this and the next five lines carry dial-plan names from
        /// "DialPlanCountryCode" to "DialPlanOutsideLineAccessCode". The member above under the
        /// banner is 186, "DialPlanInNonPpmFormat". "Numb" and "Extens" are spelled as they stand
        /// in both chains.
        /// </summary>
        eCONFIG_DIAL_PLAN_COUNTRY_CODE,
        eCONFIG_DIAL_PLAN_INTERNAL_EXTENS_NUMB_LENGTH,
        eCONFIG_DIAL_PLAN_INTERNATIONAL_ACCESS_CODE,
        eCONFIG_DIAL_PLAN_LONG_DISTANCE_ACCESS_CODE,
        eCONFIG_DIAL_PLAN_NATIONAL_PHONE_NUMB_LENGTH,
        eCONFIG_DIAL_PLAN_OUTSIDE_LINE_ACCESS_CODE,
        /// <summary>
        /// Value 193, text name "EmergencyNumber". It is a different key from
        /// eCONFIG_EMERGENCY_PHONE_NUMBER at 359, "EmergencyPhoneNumber". Neither name resolves to
        /// the other.
        /// </summary>
        eCONFIG_EMERGENCY_NUMBER,

        // external application interface     
        eCONFIG_EXTERNAL_APP_INTERFACE_PORT,
        eCONFIG_EXTERNAL_APP_INTERFACE_TRANSPORT_TYPE,

        /// <summary>
        /// Value 196, text name "ExternalAppInterfaceStatus". The port and transport members above
        /// are 194 and 195. Value 197 below uses "RegistrationTimer".
        /// </summary>
        eCONFIG_EXTERNAL_APP_INTERFACE_STATUS,
        eCONFIG_REGISTRATION_TIMER,

        /// <summary>
        /// Values 198 to 200 pair with "NoDigitsEnteredTimeoutDuration",
        /// "InterDigitDialingTimeoutDuration" and "LineReservationTimer".
        /// </summary>
        eCONFIG_NO_DIGITS_ENTERED_TIMEOUT_DURATION,
        eCONFIG_INTER_DIGIT_DIALING_TIMEOUT_DURATION,
        eCONFIG_LINE_RESERVATION_TIMER,

        /// <summary>
        /// Values 201 to 204 pair with "ScreenSaverOnTimer", "FailedSessionRemovalTimer",
        /// "VisitingUserTimer" and "RtcpMonitoringPeriod". None of these durations is parsed here.
        /// </summary>
        eCONFIG_SCREEN_SAVER_ON_TIMER,
        eCONFIG_FAILED_SESSION_REMOVAL_TIMER,
        eCONFIG_VISITING_USER_TIMER,
        eCONFIG_RTCP_MONITORING_PERIOD,

        /// <summary>
        /// Value 205, text name "SipMode". Values 207 and 208 two and three lines below use
        /// "SubscribeSecurity" and "SipSignalTransportType".
        /// </summary>
        eCONFIG_SIP_MODE,
        eCONFIG_ENABLE_GALDEVIA_ENVIRONMENT_OPERATIONS,
        eCONFIG_SUBSCRIBE_SECURITY,
        eCONFIG_SIP_SIGNAL_TRANSPORT_TYPE,

        /// <summary>
        /// Value 209, text name "ConfigurationServerSecureMode". Value 210 two lines below uses
        /// "SipConferenceContinue".
        /// </summary>
        eCONFIG_CONFIGURATION_SERVER_SECURE_MODE,

        eCONFIG_SIP_CONFERENCE_CONTINUE,

        /// <summary>
        /// Value 211, text name "CallForwardStatus". This group continues with 212
        /// "CallForwardDelay", 213 "CallForwardAddress" and 214 "CallCoverageAddress", all spelled
        /// with "Forward" in full.
        /// </summary>
        eCONFIG_CALL_FORWARD_STATUS,
        eCONFIG_CALL_FORWARD_DELAY,
        eCONFIG_CALL_FORWARD_ADDRESS,
        eCONFIG_CALL_COVERAGE_ADDRESS,
        /// <summary>
        /// Values 215 to 217 pair with "CallTransferMode", "ProvideTransferType" and
        /// "EnableEarlyMedia".
        /// </summary>
        eCONFIG_CALL_TRANSFER_MODE,
        eCONFIG_PROVIDE_TRANSFER_TYPE,
        eCONFIG_ENABLE_EARLY_MEDIA,

        /// <summary>
        /// Value 218, text name "SignalingAdaptor". Value 219 below uses
        /// "UseAlsipUANativeTransportLibrary", with "UA" in capitals.
        /// </summary>
        eCONFIG_SIGNALING_ADAPTOR,
        eCONFIG_USE_ALSIP_UA_NATIVE_TRANSPORT_LIBRARY,

        /// <summary>
        /// Value 220, text name "PeriodicCheckForASTFeatureTimeout". Value 221 two lines below uses
        /// "ASTFeatureTimeoutValue", with "AST" in capitals in both.
        /// </summary>
        eCONFIG_PERIODIC_CHECK_FOR_AST_FEATURE_TIMEOUT,

        eCONFIG_AST_FEATURE_TIMEOUT_VALUE,
        /// <summary>
        /// Value 222, text name "SIPHoldUnholdRetryDelay", with "SIP" in capitals. Most other
        /// entries write "Sip", so "SipHoldUnholdRetryDelay" gives eCONFIG_UNDEFINED.
        /// </summary>
        eCONFIG_SIP_HOLD_UNHOLD_RETRY_DELAY,

        // Outbound RDS Request
        eCONFIG_RDS_INITIAL_RETRY_ATTEMPTS,
        /// <summary>
        /// Value 224, text name "RDSSubsequentRetryAttempts". The initial-attempts member above is
        /// 223, "RDSInitialRetryAttempts".
        /// </summary>
        eCONFIG_RDS_SUBSEQUENT_RETRY_ATTEMPTS,

        /// <summary>
        /// Value 225 pairs with "InboundSubscriptionGrantDuration", and 226 two lines below pairs
        /// with "OutboundSubscriptionRequestDuration".
        /// </summary>
        eCONFIG_INBOUND_SUBSCRIPTION_GRANT_DURATION,

        eCONFIG_OUTBOUND_SUBSCRIPTION_REQUEST_DURATION,

        // automatic recovery 
        eCONFIG_NETWORK_RECOVERY_ATTEMPT_MIN_DELAY,
        /// <summary>
        /// Value 228, text name "NetworkRecoveryAttemptMaxDelay". The minimum counterpart above is
        /// 227. The class does not compare the two values; it only maps their keys.
        /// </summary>
        eCONFIG_NETWORK_RECOVERY_ATTEMPT_MAX_DELAY,
        /// <summary>
        /// Value 229, text name "UseQuadZeroesForHold".
        /// </summary>
        eCONFIG_USE_QUAD_ZEROES_FOR_HOLD,

        /// <summary>
        /// Values 230 to 232 pair with "ServerLineAppearanceIdFormat", "ServerLineOwnerFormat" and
        /// "ServerLineOwnerDomainFormat".
        /// </summary>
        eCONFIG_SERVER_LINE_APPEARANCE_ID_FORMAT,
        eCONFIG_SERVER_LINE_OWNER_FORMAT,
        eCONFIG_SERVER_LINE_OWNER_DOMAIN_FORMAT,
        /// <summary>
        /// Values 233 to 236 pair with "WaitForUnregistrationTimer", "WaitForRegistrationTimer",
        /// "SntpSyncInterval" and "SntpSyncRandomizationInterval".
        /// </summary>
        eCONFIG_WAIT_FOR_UNREGISTRATION_TIMER,
        eCONFIG_WAIT_FOR_REGISTRATION_TIMER,
        eCONFIG_SNTP_SYNC_INTERVAL,
        eCONFIG_SNTP_SYNC_RANDOMIZATION_INTERVAL,

        /// <summary>
        /// Values 237 to 239 pair with "TcpKeepAliveTime", "TcpKeepAliveInterval" and
        /// "TcpKeepAliveStatus".
        /// </summary>
        eCONFIG_TCP_KEEP_ALIVE_TIME,
        eCONFIG_TCP_KEEP_ALIVE_INTERVAL,
        eCONFIG_TCP_KEEP_ALIVE_STATUS,
        /// <summary>
        /// Value 240 pairs with "EnableRtcp", and 241 below pairs with "RtcpFlowrate", with a
        /// lower-case r in "rate".
        /// </summary>
        eCONFIG_ENABLE_RTCP,
        eCONFIG_RTCP_FLOWRATE,

        /// <summary>
        /// Value 242, text name "DTMFPayloadType", with "DTMF" in capitals, unlike "SendDtmfType"
        /// at 54. Value 243 below uses "G726PayloadType".
        /// </summary>
        eCONFIG_DTMF_PAYLOAD_TYPE,
        eCONFIG_G726_PAYLOAD_TYPE,

        /// <summary>
        /// Value 244, text name "MediaEncryptionParameters".
        /// </summary>
        eCONFIG_MEDIA_ENCRYPTION_PARAMETERS,

        // Security Parameters
        eCONFIG_ALLOWABLE_SOURCE_IP_ADDRESSES_FOR_SNMP_QUERIES,
        /// <summary>
        /// Value 246, text name "SnmpCommunityNameString". The source-address member above under
        /// the banner is 245, "AllowableSourceIpAddressesForSnmpQueries".
        /// </summary>
        eCONFIG_SNMP_COMMUNITY_NAME_STRING,

        /// <summary>
        /// Values 247 and 248 pair with "MyCertWait" and "MyCertRenew". The certificate group runs
        /// on to 256, "MyCertCAIdentifier".
        /// </summary>
        eCONFIG_MY_CERT_WAIT,
        eCONFIG_MY_CERT_RENEW,

        /// <summary>
        /// Values 249 to 251 pair with "TrustCerts", "TrustList" and "NvTrustCerts".
        /// "MaxTrustCerts" at 259 is a separate key.
        /// </summary>
        eCONFIG_TRUST_CERTS,
        eCONFIG_TRUST_LIST,
        eCONFIG_NV_TRUST_CERTS,

        /// <summary>
        /// Values 252 and 253 pair with "MyCertURL" and "MyCertCN". Values 254 and 255 below use
        /// "MyCertDN" and "MyCertKeyLen".
        /// </summary>
        eCONFIG_MY_CERT_URL,
        eCONFIG_MY_CERT_CN,

        eCONFIG_MY_CERT_DN,
        eCONFIG_MY_CERT_KEY_LEN,

        eCONFIG_MY_CERT_CA_IDENTIFIER,
        /// <summary>
        /// Value 257 pairs with "HttpProxy", 258 with "HttpExceptionDomains", 259 with
        /// "MaxTrustCerts" and 260 with "FileServerTlsIdentificationRequired".
        /// </summary>
        eCONFIG_HTTP_PROXY,
        eCONFIG_HTTP_EXCEPTION_DOMAINS,
        eCONFIG_MAX_TRUST_CERTS,
        eCONFIG_FILE_SERVER_TLS_IDENTIFICATION_REQUIRED,

        /// <summary>
        /// Value 261, text name "LLDPEnabled", with "LLDP" in capitals.
        /// </summary>
        eCONFIG_LLDP_ENABLED,

        /// <summary>
        /// Values 262 to 268 on this and the next six lines name call media details, from
        /// "CurrentAudioCodecReceive" to "CurrentNetworkJitterDelay". They include 264
        /// "FarEndAudioIpAddress" and 266 "OwnAudioPort".
        /// </summary>
        eCONFIG_CURRENT_AUDIO_CODEC_RECEIVE,
        eCONFIG_CURRENT_AUDIO_CODEC_TRANSMIT,
        eCONFIG_FAR_END_AUDIO_IP_ADDRESS,
        eCONFIG_FAR_END_AUDIO_PORT,
        eCONFIG_OWN_AUDIO_PORT,
        eCONFIG_CURRENT_PACKETIZATION_DELAY,
        eCONFIG_CURRENT_NETWORK_JITTER_DELAY,
        /// <summary>
        /// Value 269, text name "RtpPortLow". The ranges continue with 270 "RtpPortRange", 271
        /// "SigPortLow" and 272 "SigPortRange". Low and range are separate keys, and nothing here
        /// combines them.
        /// </summary>
        eCONFIG_RTP_PORT_LOW,
        eCONFIG_RTP_PORT_RANGE,
        eCONFIG_SIG_PORT_LOW,
        eCONFIG_SIG_PORT_RANGE,

        /// <summary>
        /// Values 273 to 276 pair with "DebugEnabled", "SysLogEnabled", "SysLogLevel" and
        /// "LocalLogLevel".
        /// </summary>
        eCONFIG_DEBUG_ENABLED,
        eCONFIG_SYS_LOG_ENABLED,
        eCONFIG_SYS_LOG_LEVEL,
        eCONFIG_LOCAL_LOG_LEVEL,

        /// <summary>
        /// Values 277 to 279 pair with "LogCategoryList", "RemoteLogEnabled" and
        /// "EnableMasterControlVolumeUpdate". The values noted beside the first two are not checked
        /// here.
        /// </summary>
        eCONFIG_LOG_CATEGORY_LIST, // a list of all available log categories
        eCONFIG_REMOTE_LOG_ENABLED, // YES or NO
        eCONFIG_ENABLE_MASTER_CONTROL_VOLUME_UPDATE,

        // updates
        eCONFIG_APPLICATION_DOWNLOAD_STATUS, // Update Status  Success or fail
        /// <summary>
        /// Value 281, text name "UpgradeFileExecutionStatus". The download-status member above is
        /// 280. Value 282 below uses "RestartCounter".
        /// </summary>
        eCONFIG_UPGRADE_FILE_EXECUTION_STATUS, //  Update Status  Success or fail
        eCONFIG_RESTART_COUNTER,

        // status values retrieved from the device
        eCONFIG_RESOURCE_MEMORY_LIMIT,
        /// <summary>
        /// Values 284 and 285 pair with "Ethernet1InterfaceCurrentOperationalMode" and
        /// "Ethernet2InterfaceCurrentOperationalMode". The memory-limit member above under the
        /// banner is 283.
        /// </summary>
        eCONFIG_ETHERNET1_INTERFACE_CURRENT_OPERATIONAL_MODE,
        eCONFIG_ETHERNET2_INTERFACE_CURRENT_OPERATIONAL_MODE,

        /// <summary>
        /// Value 286, text name "LastLoginStatus". It is a separate key from "QuickLoginStatus" at
        /// 63.
        /// </summary>
        eCONFIG_LAST_LOGIN_STATUS,

        eCONFIG_VISITING_USER_PRIMARY_PHONE,

        /// <summary>
        /// Value 288, text name "SupportGigabit". The visiting-user primary-phone member above is
        /// 287.
        /// </summary>
        eCONFIG_SUPPORT_GIGABIT,


        /// <summary>
        /// Values 289 to 294 on this and the next five lines pair with "SipUserAccount",
        /// "SipUserId", "EnableSipUserId", "SipUserPassword", "AdminUserPassword" and
        /// "PrevSipUserAccount". Only the keys pass through this class; no setting value is read or
        /// held.
        /// </summary>
        eCONFIG_SIP_USER_ACCOUNT,
        eCONFIG_SIP_USER_ID,
        eCONFIG_ENABLE_SIP_USER_ID,
        eCONFIG_SIP_USER_PASSWORD,
        eCONFIG_ADMIN_USER_PASSWORD,
        eCONFIG_PREV_SIP_USER_ACCOUNT,

        // Call History
        eCONFIG_CALL_HISTORY_ACTIVATED,
        /// <summary>
        /// Value 296, text name "CallHistoryLoggingBridgedCalls". The activation flag above under
        /// the banner is 295.
        /// </summary>
        eCONFIG_CALL_HISTORY_LOGGING_BRIDGED_CALLS,

        // directory
        eCONFIG_CALL_HISTORY_MAX_ENTRIES,
        /// <summary>
        /// Value 298 pairs with "CallHistoryPersistent", and 299 below pairs with
        /// "MaxContactsEntries". The maximum-entries member above under the banner is 297.
        /// </summary>
        eCONFIG_CALL_HISTORY_PERSISTENT,
        eCONFIG_MAX_CONTACTS_ENTRIES,

        /// <summary>
        /// Value 300, text name "EnableMultipleContactWarning".
        /// </summary>
        eCONFIG_ENABLE_MULTIPLE_CONTACT_WARNING,

        // presence 
        eCONFIG_ENABLE_SERVER_BASED_PRESENCE,

        /// <summary>
        /// Value 302, text name "PresenceListRequestURIFormat", with "URI" in capitals. The
        /// server-based presence flag above under the banner is 301.
        /// </summary>
        eCONFIG_PRESENCE_LIST_REQUEST_URI_FORMAT,
        eCONFIG_PERIODIC_PRESENCE_LIST_TIMEOUT,

        /// <summary>
        /// Values 304 and 305 pair with "EnableAutomaticOnThePhonePresence" and
        /// "EnableAutomaticIdlePresence". The list timeout above is 303.
        /// </summary>
        eCONFIG_ENABLE_AUTOMATIC_ON_THE_PHONE_PRESENCE,
        eCONFIG_ENABLE_AUTOMATIC_IDLE_PRESENCE,

        /// <summary>
        /// Values 306 to 308 pair with "LocalPresenceUpdateDelayTimer",
        /// "OfflineUserPeriodicQueryTimer" and "OfflineUsersToPollLimit". Note the singular "User"
        /// in the second name and the plural "Users" in the third.
        /// </summary>
        eCONFIG_LOCAL_PRESENCE_UPDATE_DELAY_TIMER,
        eCONFIG_OFFLINE_USER_PERIODIC_QUERY_TIMER,
        eCONFIG_OFFLINE_USERS_TO_POLL_LIMIT,


        // im 
        eCONFIG_WAIT_FOR_IM_RESPONSE_TIME_INTERVAL,

        // exchange contacts
        eCONFIG_USE_EXCHANGE_CONTACTS,
        eCONFIG_USE_EXCHANGE_CALENDAR,
        eCONFIG_EXCHANGE_USER_DOMAIN,
        eCONFIG_EXCHANGE_USER_ACCOUNT,
        eCONFIG_EXCHANGE_USER_PASSWORD,

        // modular messaging
        eCONFIG_MESSAGING_APP_PHONE_NUMBER,
        eCONFIG_MODULAR_MESSAGING_USER_ACCOUNT,
        eCONFIG_MODULAR_MESSAGING_USER_PASSWORD,

        // messaging application specific web browser
        eCONFIG_MESSAGE_WAITING_EXTENSION,
        /// <summary>
        /// Values 319 to 328 on this and the following lines are the browser and realm keys, from
        /// "WmlBrowserProxyExceptionDomains" to "WmlPassword". The waiting-extension member above
        /// under the banner is 318.
        /// </summary>
        eCONFIG_WML_BROWSER_PROXY_EXCEPTION_DOMAINS,
        eCONFIG_WML_BROWSER_HOME_PAGE,
        eCONFIG_WML_BROWSER_IDLE_TIME,
        eCONFIG_WML_BROWSER_IDLE_URI,
        eCONFIG_WML_BROWSER_PROXY_PORT,
        eCONFIG_WML_BROWSER_PROXY_SERVER,
        eCONFIG_GALDEVIA_MENU_ADMINISTRATION_URI,
        eCONFIG_WML_REALM,
        eCONFIG_WML_USER_ID,
        eCONFIG_WML_PASSWORD,

        // video
        eCONFIG_USER_ENABLE_VIDEO,
        /// <summary>
        /// Value 330, text name "VideoLicensed". The user video flag above under the banner is 329,
        /// and the override flag below is 331.
        /// </summary>
        eCONFIG_VIDEO_LICENSED,
        eCONFIG_ENABLE_VIDEO_LICENSE_OVERRIDE,

        /// <summary>
        /// Value 332, text name "EnableTestAudioAdapter".
        /// </summary>
        eCONFIG_ENABLE_TEST_AUDIO_ADAPTER,
        /// <summary>
        /// Values 333 to 335 pair with "JitterBufferType", "JitterBufferPlayoutDelay" and
        /// "JitterBufferLowWaterMark".
        /// </summary>
        eCONFIG_JITTER_BUFFER_TYPE,
        eCONFIG_JITTER_BUFFER_PLAYOUT_DELAY,
        eCONFIG_JITTER_BUFFER_LOW_WATER_MARK,
        /// <summary>
        /// Values 336 and 337 pair with "ReceiveGain" and "TransmitGain".
        /// </summary>
        eCONFIG_RECEIVE_GAIN,
        eCONFIG_TRANSMIT_GAIN,

        /// <summary>
        /// Values 338 to 340 pair with "EnableFullDuplex", "EnableEchoCancellation" and
        /// "EnableComfortNoise".
        /// </summary>
        eCONFIG_ENABLE_FULL_DUPLEX,
        eCONFIG_ENABLE_ECHO_CANCELLATION,
        eCONFIG_ENABLE_COMFORT_NOISE,

        /// <summary>
        /// Values 341 to 344 pair with "LoginMode", "TelecommuteNumber", "RemoteSCUserID" and
        /// "LanguageFont". "SCUserID" ends in capital "ID", while "SipUserId" at 290 ends in "Id".
        /// </summary>
        eCONFIG_LOGIN_MODE,
        eCONFIG_TELECOMMUTE_NUMBER,
        eCONFIG_REMOTE_SC_USER_ID,
        eCONFIG_LANGUAGE_FONT,

        // Dial Plan
        eCONFIG_DIAL_PLAN_MAX_CITY_CODE_DIGITS,    // city code length
        /// <summary>
        /// Opens a gap-free run from 346 here through 412 at eCONFIG_VIDEO_MAX_FRAME_RATE. The
        /// member above under the banner is 345, "DialPlanMaxCityCodeDigits". This one is
        /// "DialPlanMinPhoneNumberDigits".
        /// </summary>
        eCONFIG_DIAL_PLAN_MIN_PHONE_NUMBER_DIGITS, // local phone number minimum length
        eCONFIG_DIAL_PLAN_MAX_PHONE_NUMBER_DIGITS, // local phone number maximum length
        eCONFIG_DIAL_PLAN_AREA_CODE,               // area code
        /// <summary>
        /// Value 349, text name "DialPlanNationalPhoneNumbLengthList". The name without "List" maps
        /// to 191, so the suffix decides which key is returned.
        /// </summary>
        eCONFIG_DIAL_PLAN_NATIONAL_PHONE_NUMB_LENGTH_LIST, // comma separated list of valid national phone number lengths
        eCONFIG_DIAL_PLAN_LOCAL_CALL_PREFIX,
        eCONFIG_DIAL_PLAN_EXTENSION_LENGTH_LIST,
        /// <summary>
        /// Value 352, text name "ConfirmDialStringEnabled". The local-call prefix and
        /// extension-length list above are 350 and 351.
        /// </summary>
        eCONFIG_CONFIRM_DIAL_STRING_ENABLED,       // enable or disable "dial string confirmation screen"
        /// <summary>
        /// Values 353 to 356 pair with "SessionMaxBitRate", "UserSessionMaxBitRate",
        /// "MediaMaxBitRateAudio" and "MediaMaxBitRateVideo".
        /// </summary>
        eCONFIG_SESSION_MAX_BIT_RATE,
        eCONFIG_USER_SESSION_MAX_BIT_RATE,
        eCONFIG_MEDIA_MAX_BIT_RATE_AUDIO,
        eCONFIG_MEDIA_MAX_BIT_RATE_VIDEO,
        /// <summary>
        /// Values 357 to 359 pair with "BlockEmergencyCall", "UseOwnExtForEmergencyCall" and
        /// "EmergencyPhoneNumber".
        /// </summary>
        eCONFIG_BLOCK_EMERGENCY_CALL,
        eCONFIG_USE_OWN_EXT_FOR_EMERGENCY_CALL,
        eCONFIG_EMERGENCY_PHONE_NUMBER,            // dial string for placing an emergency call
        /// <summary>
        /// Value 360 pairs with "NetworkRegion", and 361 below pairs with "AlternateGKAddressList",
        /// with "GK" in capitals.
        /// </summary>
        eCONFIG_NETWORK_REGION,
        eCONFIG_ALTERNATE_GK_ADDRESS_LIST,         // The backup/standby H323 Gatekeeper address list
        /// <summary>
        /// Value 362, text name "EnableH323ProtocolLog". The H.323 timeouts below run from 363
        /// "H323DialCompleteTimeout" to 369 "H323CompleteTransferTimeout".
        /// </summary>
        eCONFIG_ENABLE_H323_PROTOCOL_LOG,
        eCONFIG_H323_DIAL_COMPLETE_TIMEOUT,
        eCONFIG_H323_CALL_END_WAIT_TIMEOUT,
        eCONFIG_H323_NEW_CALL_WAIT_TIMEOUT,
        eCONFIG_H323_HOLD_CALL_WAIT_TIMEOUT,
        eCONFIG_H323_ACTIVATE_CALL_WAIT_TIMEOUT,
        eCONFIG_H323_CONF_MERGE_WAIT_TIMEOUT,
        eCONFIG_H323_COMPLETE_TRANSFER_TIMEOUT,
        /// <summary>
        /// Value 370 pairs with "OverrideLocalIPAddress", and 371 below pairs with
        /// "EnableSignalChannelEncryption".
        /// </summary>
        eCONFIG_OVERRIDE_LOCAL_IP_ADDRESS,
        eCONFIG_ENABLE_SIGNAL_CHANNEL_ENCRYPTION,
        eCONFIG_ENABLE_PELRINEX_PORTAL,
        eCONFIG_USER_ENABLE_PELRINEX_PORTAL,
        eCONFIG_PELRINEX_PORTAL_USER_NAME,
        eCONFIG_PELRINEX_PORTAL_PASSWORD,
        eCONFIG_PELRINEX_PORTAL_LANGUAGE,
        eCONFIG_PELRINEX_PORTAL_URL,
        /// <summary>
        /// Value 378, text name "PeriodicPresencePublishTimeout". It is separate from
        /// "PeriodicPresenceListTimeout" at 303.
        /// </summary>
        eCONFIG_PERIODIC_PRESENCE_PUBLISH_TIMEOUT,
        /// <summary>
        /// Value 379, text name "UserOverrideInteface", spelled exactly as it stands. The lookup is
        /// an exact comparison, so any other spelling gives eCONFIG_UNDEFINED. Values 380 to 382
        /// below are the port entries.
        /// </summary>
        eCONFIG_USER_OVERRIDE_INTEFACE,
        eCONFIG_USER_OVERRIDE_PORTS,
        eCONFIG_USER_OVERRIDE_PORT_LOW,
        eCONFIG_USER_OVERRIDE_PORT_RANGE,
        /// <summary>
        /// Value 383, text name "VideoEnableQOS", with "QOS" in capitals, while "Layer2QosMode" at
        /// 124 uses "Qos".
        /// </summary>
        eCONFIG_VIDEO_ENABLE_QOS,
        /// <summary>
        /// Values 384 to 387 pair with "Layer2PriorityForVideo", "DscpForVideo", "VideoRtpPortLow"
        /// and "VideoRtpPortRange".
        /// </summary>
        eCONFIG_LAYER2_PRIORITY_FOR_VIDEO,
        eCONFIG_DSCP_FOR_VIDEO,
        eCONFIG_VIDEO_RTP_PORT_LOW,
        eCONFIG_VIDEO_RTP_PORT_RANGE,
        /// <summary>
        /// Values 388 to 392 pair with "VideoEnableDynamicBW", "VideoCPUPriority",
        /// "VideoAutoStart", "VideoPowerFrequency" and "VideoEnableFlickerReduction".
        /// </summary>
        eCONFIG_VIDEO_ENABLE_DYNAMIC_BW,
        eCONFIG_VIDEO_CPU_PRIORITY,
        eCONFIG_VIDEO_AUTO_START,
        eCONFIG_VIDEO_POWER_FREQUENCY,
        eCONFIG_VIDEO_ENABLE_FLICKER_REDUCTION,
        /// <summary>
        /// Values 393 to 397 pair with "VideoPIPLocation", "VideoPIPWindowSize",
        /// "VideoPIPMobility", "VideoPIPVisibility" and "VideoAutoFullScreen". "PIP" is in capitals
        /// throughout.
        /// </summary>
        eCONFIG_VIDEO_PIP_LOCATION,
        eCONFIG_VIDEO_PIP_WINDOW_SIZE,
        eCONFIG_VIDEO_PIP_MOBILITY,
        eCONFIG_VIDEO_PIP_VISIBILITY,
        eCONFIG_VIDEO_AUTO_FULL_SCREEN,
        /// <summary>
        /// Value 398, text name "EnableH264Format". Values 399 to 401 follow as
        /// "EnableH2631998Format", "EnableH263Format" and "EnableH261Format".
        /// </summary>
        eCONFIG_ENABLE_H264_FORMAT,
        eCONFIG_ENABLE_H2631998_FORMAT,
        eCONFIG_ENABLE_H263_FORMAT,
        eCONFIG_ENABLE_H261_FORMAT,
        /// <summary>
        /// Value 402, text name "EnableH264". It is separate from "EnableH264Format" at 398. The
        /// shorter name is a prefix of the longer one, but equality matching keeps the two apart.
        /// </summary>
        eCONFIG_ENABLE_H264,
        eCONFIG_ENABLE_H2631998,
        /// <summary>
        /// Value 404, text name "EnableH263". "EnableH263" resolves only to 404 and never to 403,
        /// "EnableH2631998".
        /// </summary>
        eCONFIG_ENABLE_H263,
        eCONFIG_ENABLE_H261,
        /// <summary>
        /// Values 406 to 409 pair with "VideoPerformanceMode", "H264DynamicPayload",
        /// "H2631998DynamicPayload" and "ForceLocalPayload".
        /// </summary>
        eCONFIG_VIDEO_PERFORMANCE_MODE,
        eCONFIG_H264_DYNAMIC_PAYLOAD,
        eCONFIG_H2631998_DYNAMIC_PAYLOAD,
        eCONFIG_FORCE_LOCAL_PAYLOAD,
        /// <summary>
        /// Values 410 to 412 pair with "VideoOptimizeRxCapabilities",
        /// "VideoOptimizeConfParticipantMode" and "VideoMaxFrameRate". The last of these closes the
        /// gap-free run begun at 346.
        /// </summary>
        eCONFIG_VIDEO_OPTIMIZE_RX_CAPABILITIES,
        eCONFIG_VIDEO_OPTIMIZE_CONF_PARTICIPANT_MODE,
        eCONFIG_VIDEO_MAX_FRAME_RATE,

        eCONFIG_ENABLE_LENOVO,
        eCONFIG_USER_ENABLE_LENOVO,
        eCONFIG_THINKLIGHT_ENABLED,
        eCONFIG_BIOMETRIC_ENABLED,
        eCONFIG_LENOVO_THINKLIGHT_AVAILABLE,

        eCONFIG_ENABLE_WEB_DIAL_IE,
        eCONFIG_USER_ENABLE_WEB_DIAL_IE,
        eCONFIG_ENABLE_WEB_DIAL_FIREFOX,
        eCONFIG_USER_ENABLE_WEB_DIAL_FIREFOX,

        /// <summary>
        /// Value 422, text name "C2DEnabled". The enum inserts an underscore between "C2" and "D",
        /// but the text name has none.
        /// </summary>
        eCONFIG_C2_D_ENABLED,
        eCONFIG_MICROSOFT_OUTLOOK_CONTACTS,
        eCONFIG_LOTUS_NOTES_CONTACTS,
        /// <summary>
        /// Value 425, the last real member. Its pair is the final test in both chains, so an
        /// unrecognised name goes through every listed comparison before reaching the fallback.
        /// </summary>
        eCONFIG_GALDEVIA_SEARCH_DIRECTORY,

        /// <summary>
        /// Value 426, one past the last real member. Because numbering starts at 0, this equals the
        /// count of members from eCONFIG_GROUP_ALLOCATION through value 425. Neither lookup has a
        /// branch for it: GetParamNameFromParamEnum returns null, and no text resolves to it. Keep
        /// it last, or its value no longer equals that count.
        /// </summary>
        eCONFIG_COUNT,
    };

    /// <summary>
    /// Uses C#'s string == operator, which compares characters ordinally and with case, and which
    /// returns false instead of throwing when the argument is null. The first equal branch returns
    /// at once, so cost grows with the name's position. "GroupAllocation" needs one comparison,
    /// while an unknown name runs every comparison before falling through to eCONFIG_UNDEFINED. No
    /// trimming or case folding happens first, so "SipMode " or "sipmode" gives eCONFIG_UNDEFINED.
    /// Callers should check for eCONFIG_UNDEFINED before treating the result as a setting.
    /// </summary>
    public static etConfigParameter GetParamEnumFromParamName(string sParameterName)
    {
        // Branches follow the enum's declaration order, which keeps this chain aligned pair by
        // pair with the reverse chain. A new setting needs a branch here and a branch with the
        // identical literal in GetParamNameFromParamEnum; otherwise one direction gives
        // eCONFIG_UNDEFINED or null for it. Trace: "Skins" fails each earlier test, equals the
        // eCONFIG_SKINS branch and returns value 83.
        if (sParameterName == "GroupAllocation") { return etConfigParameter.eCONFIG_GROUP_ALLOCATION; }
        else if (sParameterName == "SignalingProtocolAllocation") { return etConfigParameter.eCONFIG_SIGNALING_PROTOCOL_ALLOCATION; }
        else if (sParameterName == "SettingsFileSecureDownloadRequired") { return etConfigParameter.eCONFIG_SETTINGS_FILE_SECURE_DOWNLOAD_REQUIRED; }
        else if (sParameterName == "SettingsFileAcceptSecureDownloadOnly") { return etConfigParameter.eCONFIG_SETTINGS_FILE_ACCEPT_SECURE_DOWNLOAD_ONLY; }
        else if (sParameterName == "PhoneModelIdentifierComplete") { return etConfigParameter.eCONFIG_PHONE_MODEL_IDENTIFIER_COMPLETE; }
        else if (sParameterName == "PhoneModelIdentifierShortCode") { return etConfigParameter.eCONFIG_PHONE_MODEL_IDENTIFIER_SHORT_CODE; }
        else if (sParameterName == "PhoneComCode") { return etConfigParameter.eCONFIG_PHONE_COM_CODE; }
        else if (sParameterName == "PhoneSerialNumber") { return etConfigParameter.eCONFIG_PHONE_SERIAL_NUMBER; }
        else if (sParameterName == "PrintedWiredBoardComCode") { return etConfigParameter.eCONFIG_PRINTED_WIRED_BOARD_COM_CODE; }
        else if (sParameterName == "PrintedWiredBoardSerialNumber") { return etConfigParameter.eCONFIG_PRINTED_WIRED_BOARD_SERIAL_NUMBER; }
        else if (sParameterName == "OwnMacAddress") { return etConfigParameter.eCONFIG_OWN_MAC_ADDRESS; }
        else if (sParameterName == "HwVersion") { return etConfigParameter.eCONFIG_HW_VERSION; }
        else if (sParameterName == "HwGeneration") { return etConfigParameter.eCONFIG_HW_GENERATION; }
        else if (sParameterName == "AudioZeroDbmMode") { return etConfigParameter.eCONFIG_AUDIO_ZERO_DBM_MODE; }
        else if (sParameterName == "ProvideOptionsScreen") { return etConfigParameter.eCONFIG_PROVIDE_OPTIONS_SCREEN; }
        else if (sParameterName == "ProvideNetworkInfoScreen") { return etConfigParameter.eCONFIG_PROVIDE_NETWORK_INFO_SCREEN; }
        else if (sParameterName == "ProvideLogout") { return etConfigParameter.eCONFIG_PROVIDE_LOGOUT; }
        else if (sParameterName == "EnableCallLog") { return etConfigParameter.eCONFIG_ENABLE_CALL_LOG; }
        else if (sParameterName == "EnableRedial") { return etConfigParameter.eCONFIG_ENABLE_REDIAL; }
        else if (sParameterName == "EnableRedialList") { return etConfigParameter.eCONFIG_ENABLE_REDIAL_LIST; }
        else if (sParameterName == "EnableContacts") { return etConfigParameter.eCONFIG_ENABLE_CONTACTS; }
        else if (sParameterName == "EnableModifyContacts") { return etConfigParameter.eCONFIG_ENABLE_MODIFY_CONTACTS; }
        else if (sParameterName == "EnablePresence") { return etConfigParameter.eCONFIG_ENABLE_PRESENCE; }
        else if (sParameterName == "EnableIM") { return etConfigParameter.eCONFIG_ENABLE_IM; }
        else if (sParameterName == "ModularMessagingEnabled") { return etConfigParameter.eCONFIG_MODULAR_MESSAGING_ENABLED; }
        else if (sParameterName == "EnableG711Alaw") { return etConfigParameter.eCONFIG_ENABLE_G711_ALAW; }
        else if (sParameterName == "EnableG711mulaw") { return etConfigParameter.eCONFIG_ENABLE_G711MULAW; }
        else if (sParameterName == "EnableG729") { return etConfigParameter.eCONFIG_ENABLE_G729; }
        else if (sParameterName == "EnableG722") { return etConfigParameter.eCONFIG_ENABLE_G722; }
        else if (sParameterName == "EnableG726") { return etConfigParameter.eCONFIG_ENABLE_G726; }
        else if (sParameterName == "EnableVideo") { return etConfigParameter.eCONFIG_ENABLE_VIDEO; }
        else if (sParameterName == "ProvideExchangeCalendar") { return etConfigParameter.eCONFIG_PROVIDE_EXCHANGE_CALENDAR; }
        else if (sParameterName == "ProvideExchangeContacts") { return etConfigParameter.eCONFIG_PROVIDE_EXCHANGE_CONTACTS; }
        else if (sParameterName == "ProvideVideoOption") { return etConfigParameter.eCONFIG_PROVIDE_VIDEO_OPTION; }
        else if (sParameterName == "ShowPhoneScreenOnCall") { return etConfigParameter.eCONFIG_SHOW_PHONE_SCREEN_ON_CALL; }
        else if (sParameterName == "ShowPhoneScreenOnAlert") { return etConfigParameter.eCONFIG_SHOW_PHONE_SCREEN_ON_ALERT; }
        else if (sParameterName == "DisplayCallTimers") { return etConfigParameter.eCONFIG_DISPLAY_CALL_TIMERS; }
        else if (sParameterName == "UseVisualAlerting") { return etConfigParameter.eCONFIG_USE_VISUAL_ALERTING; }
        else if (sParameterName == "EffectOfRedialButton") { return etConfigParameter.eCONFIG_EFFECT_OF_REDIAL_BUTTON; }
        else if (sParameterName == "DefaultAudioPath") { return etConfigParameter.eCONFIG_DEFAULT_AUDIO_PATH; }
        else if (sParameterName == "AutoAnswerMode") { return etConfigParameter.eCONFIG_AUTO_ANSWER_MODE; }
        else if (sParameterName == "BacklightOffTimer") { return etConfigParameter.eCONFIG_BACKLIGHT_OFF_TIMER; }
        else if (sParameterName == "ButtonClicksEnabled") { return etConfigParameter.eCONFIG_BUTTON_CLICKS_ENABLED; }
        else if (sParameterName == "ErrortoneEnabled") { return etConfigParameter.eCONFIG_ERRORTONE_ENABLED; }
        else if (sParameterName == "PersonalRingTonePattern") { return etConfigParameter.eCONFIG_PERSONAL_RING_TONE_PATTERN; }
        else if (sParameterName == "HandsfreeOperationalMode") { return etConfigParameter.eCONFIG_HANDSFREE_OPERATIONAL_MODE; }
        else if (sParameterName == "HeadsetOperationalMode") { return etConfigParameter.eCONFIG_HEADSET_OPERATIONAL_MODE; }
        else if (sParameterName == "AudioAlertMode") { return etConfigParameter.eCONFIG_AUDIO_ALERT_MODE; }
        else if (sParameterName == "MaxSessionAppearances") { return etConfigParameter.eCONFIG_MAX_SESSION_APPEARANCES; }
        else if (sParameterName == "EnableAlphanumericDialing") { return etConfigParameter.eCONFIG_ENABLE_ALPHANUMERIC_DIALING; }
        else if (sParameterName == "ProvideEditedDialing") { return etConfigParameter.eCONFIG_PROVIDE_EDITED_DIALING; }
        else if (sParameterName == "CraftProcedureRestrictions") { return etConfigParameter.eCONFIG_CRAFT_PROCEDURE_RESTRICTIONS; }
        else if (sParameterName == "EnhancedLocalDialingEnabled") { return etConfigParameter.eCONFIG_ENHANCED_LOCAL_DIALING_ENABLED; }
        else if (sParameterName == "CallTypeDigitConversionSupport") { return etConfigParameter.eCONFIG_CALL_TYPE_DIGIT_CONVERSION_SUPPORT; }
        else if (sParameterName == "SendDtmfType") { return etConfigParameter.eCONFIG_SEND_DTMF_TYPE; }
        else if (sParameterName == "ActivateAutoHold") { return etConfigParameter.eCONFIG_ACTIVATE_AUTO_HOLD; }
        else if (sParameterName == "AdditionalForwardingFeatures") { return etConfigParameter.eCONFIG_ADDITIONAL_FORWARDING_FEATURES; }
        else if (sParameterName == "PhoneScreenExtURL") { return etConfigParameter.eCONFIG_PHONE_SCREEN_EXT_URL; }
        else if (sParameterName == "MaxLocalConferenceParties") { return etConfigParameter.eCONFIG_MAX_LOCAL_CONFERENCE_PARTIES; }
        else if (sParameterName == "ConferenceType") { return etConfigParameter.eCONFIG_CONFERENCE_TYPE; }
        else if (sParameterName == "SelectRingingCallAppearanceOnOffHook") { return etConfigParameter.eCONFIG_SELECT_RINGING_CALL_APPEARANCE_ON_OFF_HOOK; }
        else if (sParameterName == "SelectRingingBridgedAppearanceOnOffHook") { return etConfigParameter.eCONFIG_SELECT_RINGING_BRIDGED_APPEARANCE_ON_OFF_HOOK; }
        else if (sParameterName == "VisitingUserMode") { return etConfigParameter.eCONFIG_VISITING_USER_MODE; }
        else if (sParameterName == "QuickLoginStatus") { return etConfigParameter.eCONFIG_QUICK_LOGIN_STATUS; }
        else if (sParameterName == "CallFwdAllAddr") { return etConfigParameter.eCONFIG_CALL_FWD_ALL_ADDR; }
        else if (sParameterName == "CallFwdAllActive") { return etConfigParameter.eCONFIG_CALL_FWD_ALL_ACTIVE; }
        else if (sParameterName == "CallFwdBusyAddr") { return etConfigParameter.eCONFIG_CALL_FWD_BUSY_ADDR; }
        else if (sParameterName == "CallFwdBusyActive") { return etConfigParameter.eCONFIG_CALL_FWD_BUSY_ACTIVE; }
        else if (sParameterName == "CallFwdNoAnsAddr") { return etConfigParameter.eCONFIG_CALL_FWD_NO_ANS_ADDR; }
        else if (sParameterName == "CallFwdNoAnsActive") { return etConfigParameter.eCONFIG_CALL_FWD_NO_ANS_ACTIVE; }
        else if (sParameterName == "AgcForHandset") { return etConfigParameter.eCONFIG_AGC_FOR_HANDSET; }
        else if (sParameterName == "AgcForHeadset") { return etConfigParameter.eCONFIG_AGC_FOR_HEADSET; }
        else if (sParameterName == "AgcForSpeaker") { return etConfigParameter.eCONFIG_AGC_FOR_SPEAKER; }
        else if (sParameterName == "AudioEnvironmentSelectionIndex") { return etConfigParameter.eCONFIG_AUDIO_ENVIRONMENT_SELECTION_INDEX; }
        else if (sParameterName == "SidetoneSettingsHeadset") { return etConfigParameter.eCONFIG_SIDETONE_SETTINGS_HEADSET; }
        else if (sParameterName == "SidetoneSettingsHandset") { return etConfigParameter.eCONFIG_SIDETONE_SETTINGS_HANDSET; }
        else if (sParameterName == "RedirectTone") { return etConfigParameter.eCONFIG_REDIRECT_TONE; }
        else if (sParameterName == "SipUserDisplayname") { return etConfigParameter.eCONFIG_SIP_USER_DISPLAYNAME; }
        else if (sParameterName == "Favorites") { return etConfigParameter.eCONFIG_FAVORITES; }
        else if (sParameterName == "PersonalLabels") { return etConfigParameter.eCONFIG_PERSONAL_LABELS; }
        else if (sParameterName == "CngLabel") { return etConfigParameter.eCONFIG_CNG_LABEL; }
        else if (sParameterName == "DisplayBrightness") { return etConfigParameter.eCONFIG_DISPLAY_BRIGHTNESS; }
        else if (sParameterName == "DisplayContrast") { return etConfigParameter.eCONFIG_DISPLAY_CONTRAST; }
        else if (sParameterName == "Skins") { return etConfigParameter.eCONFIG_SKINS; }
        else if (sParameterName == "CurrentSkin") { return etConfigParameter.eCONFIG_CURRENT_SKIN; }
        else if (sParameterName == "Logos") { return etConfigParameter.eCONFIG_LOGOS; }
        else if (sParameterName == "CurrentLogo") { return etConfigParameter.eCONFIG_CURRENT_LOGO; }
        else if (sParameterName == "SystemLanguageFile") { return etConfigParameter.eCONFIG_SYSTEM_LANGUAGE_FILE; }
        else if (sParameterName == "UserPreferredLanguage") { return etConfigParameter.eCONFIG_USER_PREFERRED_LANGUAGE; }
        else if (sParameterName == "LanguageFileInUse") { return etConfigParameter.eCONFIG_LANGUAGE_FILE_IN_USE; }
        else if (sParameterName == "BuiltinLanguageSelectable") { return etConfigParameter.eCONFIG_BUILTIN_LANGUAGE_SELECTABLE; }
        else if (sParameterName == "LanguagesResourceList") { return etConfigParameter.eCONFIG_LANGUAGES_RESOURCE_LIST; }
        else if (sParameterName == "LanguageFileResourceList") { return etConfigParameter.eCONFIG_LANGUAGE_FILE_RESOURCE_LIST; }
        else if (sParameterName == "Country") { return etConfigParameter.eCONFIG_COUNTRY; }
        else if (sParameterName == "InputMethod") { return etConfigParameter.eCONFIG_INPUT_METHOD; }
        else if (sParameterName == "FontInUse") { return etConfigParameter.eCONFIG_FONT_IN_USE; }
        else if (sParameterName == "MaxNumberOfAdditionalLanguages") { return etConfigParameter.eCONFIG_MAX_NUMBER_OF_ADDITIONAL_LANGUAGES; }
        else if (sParameterName == "DateFormat") { return etConfigParameter.eCONFIG_DATE_FORMAT; }
        else if (sParameterName == "TimeFormat") { return etConfigParameter.eCONFIG_TIME_FORMAT; }
        else if (sParameterName == "OffsetToGmtTime") { return etConfigParameter.eCONFIG_OFFSET_TO_GMT_TIME; }
        else if (sParameterName == "DaylightSavingSettingMode") { return etConfigParameter.eCONFIG_DAYLIGHT_SAVING_SETTING_MODE; }
        else if (sParameterName == "DaylightSavingTimeOffset") { return etConfigParameter.eCONFIG_DAYLIGHT_SAVING_TIME_OFFSET; }
        else if (sParameterName == "DaylightSavingTimeStart") { return etConfigParameter.eCONFIG_DAYLIGHT_SAVING_TIME_START; }
        else if (sParameterName == "DaylightSavingTimeStop") { return etConfigParameter.eCONFIG_DAYLIGHT_SAVING_TIME_STOP; }
        else if (sParameterName == "OwnIPAddress") { return etConfigParameter.eCONFIG_OWN_IP_ADDRESS; }
        else if (sParameterName == "VirtualIPAddress") { return etConfigParameter.eCONFIG_VIRTUAL_IP_ADDRESS; }
        else if (sParameterName == "DefaultGatewayAddressList") { return etConfigParameter.eCONFIG_DEFAULT_GATEWAY_ADDRESS_LIST; }
        else if (sParameterName == "RouterInUse") { return etConfigParameter.eCONFIG_ROUTER_IN_USE; }
        else if (sParameterName == "SubnetMask") { return etConfigParameter.eCONFIG_SUBNET_MASK; }
        else if (sParameterName == "UseDHCP") { return etConfigParameter.eCONFIG_USE_DHCP; }
        else if (sParameterName == "DhcpChaddrFieldNumber") { return etConfigParameter.eCONFIG_DHCP_CHADDR_FIELD_NUMBER; }
        else if (sParameterName == "DhcpSiteSpecificOptionNumber") { return etConfigParameter.eCONFIG_DHCP_SITE_SPECIFIC_OPTION_NUMBER; }
        else if (sParameterName == "DhcpLeaseViolationFlag") { return etConfigParameter.eCONFIG_DHCP_LEASE_VIOLATION_FLAG; }
        else if (sParameterName == "IcmpDestUnreachableGeneration") { return etConfigParameter.eCONFIG_ICMP_DEST_UNREACHABLE_GENERATION; }
        else if (sParameterName == "IcmpRedirectProcessing") { return etConfigParameter.eCONFIG_ICMP_REDIRECT_PROCESSING; }
        else if (sParameterName == "MTUSize") { return etConfigParameter.eCONFIG_MTU_SIZE; }
        else if (sParameterName == "Ethernet1InterfaceStatus") { return etConfigParameter.eCONFIG_ETHERNET1_INTERFACE_STATUS; }
        else if (sParameterName == "Ethernet2InterfaceStatus") { return etConfigParameter.eCONFIG_ETHERNET2_INTERFACE_STATUS; }
        else if (sParameterName == "PoEConservationSupport") { return etConfigParameter.eCONFIG_PO_E_CONSERVATION_SUPPORT; }
        else if (sParameterName == "PoEConservationMode") { return etConfigParameter.eCONFIG_PO_E_CONSERVATION_MODE; }
        else if (sParameterName == "Layer2PriorityForAudio") { return etConfigParameter.eCONFIG_LAYER2_PRIORITY_FOR_AUDIO; }
        else if (sParameterName == "Layer2PriorityForSignalling") { return etConfigParameter.eCONFIG_LAYER2_PRIORITY_FOR_SIGNALLING; }
        else if (sParameterName == "DscpForAudio") { return etConfigParameter.eCONFIG_DSCP_FOR_AUDIO; }
        else if (sParameterName == "DscpForSignaling") { return etConfigParameter.eCONFIG_DSCP_FOR_SIGNALING; }
        else if (sParameterName == "Layer2QosMode") { return etConfigParameter.eCONFIG_LAYER2_QOS_MODE; }
        else if (sParameterName == "VlanId") { return etConfigParameter.eCONFIG_VLAN_ID; }
        else if (sParameterName == "VlanIdInitValue") { return etConfigParameter.eCONFIG_VLAN_ID_INIT_VALUE; }
        else if (sParameterName == "VlanTestTimer") { return etConfigParameter.eCONFIG_VLAN_TEST_TIMER; }
        else if (sParameterName == "Ethernet2InterfaceVlanSeparation") { return etConfigParameter.eCONFIG_ETHERNET2_INTERFACE_VLAN_SEPARATION; }
        else if (sParameterName == "Ethernet2InterfaceVlanId") { return etConfigParameter.eCONFIG_ETHERNET2_INTERFACE_VLAN_ID; }
        else if (sParameterName == "Ethernet2InterfacePriority") { return etConfigParameter.eCONFIG_ETHERNET2_INTERFACE_PRIORITY; }
        else if (sParameterName == "LayerQosTaggingStatus") { return etConfigParameter.eCONFIG_LAYER_QOS_TAGGING_STATUS; }
        else if (sParameterName == "VlanIdInUse") { return etConfigParameter.eCONFIG_VLAN_ID_IN_USE; }
        else if (sParameterName == "Dot1xStatus") { return etConfigParameter.eCONFIG_DOT1X_STATUS; }
        else if (sParameterName == "Dot1xMode") { return etConfigParameter.eCONFIG_DOT1X_MODE; }
        else if (sParameterName == "Dot1xIdentifier") { return etConfigParameter.eCONFIG_DOT1X_IDENTIFIER; }
        else if (sParameterName == "Dot1xPassword") { return etConfigParameter.eCONFIG_DOT1X_PASSWORD; }
        else if (sParameterName == "Dot1xEAPMethods") { return etConfigParameter.eCONFIG_DOT1X_EAP_METHODS; }
        else if (sParameterName == "ApplicationNameToExecute") { return etConfigParameter.eCONFIG_APPLICATION_NAME_TO_EXECUTE; }
        else if (sParameterName == "ApplicationNameInUse") { return etConfigParameter.eCONFIG_APPLICATION_NAME_IN_USE; }
        else if (sParameterName == "BackupSoftwareName") { return etConfigParameter.eCONFIG_BACKUP_SOFTWARE_NAME; }
        else if (sParameterName == "UpgradeFileName") { return etConfigParameter.eCONFIG_UPGRADE_FILE_NAME; }
        else if (sParameterName == "DnsServerList") { return etConfigParameter.eCONFIG_DNS_SERVER_LIST; }
        else if (sParameterName == "DnsServerInUse") { return etConfigParameter.eCONFIG_DNS_SERVER_IN_USE; }
        else if (sParameterName == "DnsDomain") { return etConfigParameter.eCONFIG_DNS_DOMAIN; }
        else if (sParameterName == "FileServerHttpDownloadList") { return etConfigParameter.eCONFIG_FILE_SERVER_HTTP_DOWNLOAD_LIST; }
        else if (sParameterName == "FileServerHttpDownloadInUse") { return etConfigParameter.eCONFIG_FILE_SERVER_HTTP_DOWNLOAD_IN_USE; }
        else if (sParameterName == "FileServerTlsDownloadList") { return etConfigParameter.eCONFIG_FILE_SERVER_TLS_DOWNLOAD_LIST; }
        else if (sParameterName == "FileServerTlsDownloadInUse") { return etConfigParameter.eCONFIG_FILE_SERVER_TLS_DOWNLOAD_IN_USE; }
        else if (sParameterName == "DirectoryForHttpDownload") { return etConfigParameter.eCONFIG_DIRECTORY_FOR_HTTP_DOWNLOAD; }
        else if (sParameterName == "DirectoryForTlsDownload") { return etConfigParameter.eCONFIG_DIRECTORY_FOR_TLS_DOWNLOAD; }
        else if (sParameterName == "PortForHttpDownload") { return etConfigParameter.eCONFIG_PORT_FOR_HTTP_DOWNLOAD; }
        else if (sParameterName == "PortForTlsDownload") { return etConfigParameter.eCONFIG_PORT_FOR_TLS_DOWNLOAD; }
        else if (sParameterName == "ConfigurationServerList") { return etConfigParameter.eCONFIG_CONFIGURATION_SERVER_LIST; }
        else if (sParameterName == "ConfigurationServerInUse") { return etConfigParameter.eCONFIG_CONFIGURATION_SERVER_IN_USE; }
        else if (sParameterName == "SipRegistrarList") { return etConfigParameter.eCONFIG_SIP_REGISTRAR_LIST; }
        else if (sParameterName == "SipRegistrarInUse") { return etConfigParameter.eCONFIG_SIP_REGISTRAR_IN_USE; }
        else if (sParameterName == "SipProxyServerList") { return etConfigParameter.eCONFIG_SIP_PROXY_SERVER_LIST; }
        else if (sParameterName == "SipProxyServerInUse") { return etConfigParameter.eCONFIG_SIP_PROXY_SERVER_IN_USE; }
        else if (sParameterName == "SipProxyServerVersion") { return etConfigParameter.eCONFIG_SIP_PROXY_SERVER_VERSION; }
        else if (sParameterName == "SipDomain") { return etConfigParameter.eCONFIG_SIP_DOMAIN; }
        else if (sParameterName == "DefaultSipPort") { return etConfigParameter.eCONFIG_DEFAULT_SIP_PORT; }
        else if (sParameterName == "DefaultSipPortSecure") { return etConfigParameter.eCONFIG_DEFAULT_SIP_PORT_SECURE; }
        else if (sParameterName == "PresenceServerList") { return etConfigParameter.eCONFIG_PRESENCE_SERVER_LIST; }
        else if (sParameterName == "PresenceServerInUse") { return etConfigParameter.eCONFIG_PRESENCE_SERVER_IN_USE; }
        else if (sParameterName == "MessageWaitingIndServerList") { return etConfigParameter.eCONFIG_MESSAGE_WAITING_IND_SERVER_LIST; }
        else if (sParameterName == "MessageWaitingIndServerInUse") { return etConfigParameter.eCONFIG_MESSAGE_WAITING_IND_SERVER_IN_USE; }
        else if (sParameterName == "MusicOnHoldServerList") { return etConfigParameter.eCONFIG_MUSIC_ON_HOLD_SERVER_LIST; }
        else if (sParameterName == "MusicOnHoldServerInUse") { return etConfigParameter.eCONFIG_MUSIC_ON_HOLD_SERVER_IN_USE; }
        else if (sParameterName == "SntpServerList") { return etConfigParameter.eCONFIG_SNTP_SERVER_LIST; }
        else if (sParameterName == "SntpServerInUse") { return etConfigParameter.eCONFIG_SNTP_SERVER_IN_USE; }
        else if (sParameterName == "ModularMessagingServerList") { return etConfigParameter.eCONFIG_MODULAR_MESSAGING_SERVER_LIST; }
        else if (sParameterName == "ModularMessagingServerInUse") { return etConfigParameter.eCONFIG_MODULAR_MESSAGING_SERVER_IN_USE; }
        else if (sParameterName == "DefaultModularMessagingServerPort") { return etConfigParameter.eCONFIG_DEFAULT_MODULAR_MESSAGING_SERVER_PORT; }
        else if (sParameterName == "SysLogServerAddress") { return etConfigParameter.eCONFIG_SYS_LOG_SERVER_ADDRESS; }
        else if (sParameterName == "RtcpMonitoringIpAddress") { return etConfigParameter.eCONFIG_RTCP_MONITORING_IP_ADDRESS; }
        else if (sParameterName == "RtcpMonitoringPortNumber") { return etConfigParameter.eCONFIG_RTCP_MONITORING_PORT_NUMBER; }
        else if (sParameterName == "ExchangeServerList") { return etConfigParameter.eCONFIG_EXCHANGE_SERVER_LIST; }
        else if (sParameterName == "ExchangeServerInUse") { return etConfigParameter.eCONFIG_EXCHANGE_SERVER_IN_USE; }
        else if (sParameterName == "CnaServerList") { return etConfigParameter.eCONFIG_CNA_SERVER_LIST; }
        else if (sParameterName == "CnaServerInUse") { return etConfigParameter.eCONFIG_CNA_SERVER_IN_USE; }
        else if (sParameterName == "CnaRegistrationPort") { return etConfigParameter.eCONFIG_CNA_REGISTRATION_PORT; }
        else if (sParameterName == "ConferenceServerUri") { return etConfigParameter.eCONFIG_CONFERENCE_SERVER_URI; }
        else if (sParameterName == "ConferenceServerInUse") { return etConfigParameter.eCONFIG_CONFERENCE_SERVER_IN_USE; }
        else if (sParameterName == "DialPlanInNonPpmFormat") { return etConfigParameter.eCONFIG_DIAL_PLAN_IN_NON_PPM_FORMAT; }
        else if (sParameterName == "DialPlanCountryCode") { return etConfigParameter.eCONFIG_DIAL_PLAN_COUNTRY_CODE; }
        else if (sParameterName == "DialPlanInternalExtensNumbLength") { return etConfigParameter.eCONFIG_DIAL_PLAN_INTERNAL_EXTENS_NUMB_LENGTH; }
        else if (sParameterName == "DialPlanInternationalAccessCode") { return etConfigParameter.eCONFIG_DIAL_PLAN_INTERNATIONAL_ACCESS_CODE; }
        else if (sParameterName == "DialPlanLongDistanceAccessCode") { return etConfigParameter.eCONFIG_DIAL_PLAN_LONG_DISTANCE_ACCESS_CODE; }
        else if (sParameterName == "DialPlanNationalPhoneNumbLength") { return etConfigParameter.eCONFIG_DIAL_PLAN_NATIONAL_PHONE_NUMB_LENGTH; }
        else if (sParameterName == "DialPlanOutsideLineAccessCode") { return etConfigParameter.eCONFIG_DIAL_PLAN_OUTSIDE_LINE_ACCESS_CODE; }
        else if (sParameterName == "EmergencyNumber") { return etConfigParameter.eCONFIG_EMERGENCY_NUMBER; }
        else if (sParameterName == "ExternalAppInterfacePort") { return etConfigParameter.eCONFIG_EXTERNAL_APP_INTERFACE_PORT; }
        else if (sParameterName == "ExternalAppInterfaceTransportType") { return etConfigParameter.eCONFIG_EXTERNAL_APP_INTERFACE_TRANSPORT_TYPE; }
        else if (sParameterName == "ExternalAppInterfaceStatus") { return etConfigParameter.eCONFIG_EXTERNAL_APP_INTERFACE_STATUS; }
        else if (sParameterName == "RegistrationTimer") { return etConfigParameter.eCONFIG_REGISTRATION_TIMER; }
        else if (sParameterName == "NoDigitsEnteredTimeoutDuration") { return etConfigParameter.eCONFIG_NO_DIGITS_ENTERED_TIMEOUT_DURATION; }
        else if (sParameterName == "InterDigitDialingTimeoutDuration") { return etConfigParameter.eCONFIG_INTER_DIGIT_DIALING_TIMEOUT_DURATION; }
        else if (sParameterName == "LineReservationTimer") { return etConfigParameter.eCONFIG_LINE_RESERVATION_TIMER; }
        else if (sParameterName == "ScreenSaverOnTimer") { return etConfigParameter.eCONFIG_SCREEN_SAVER_ON_TIMER; }
        else if (sParameterName == "FailedSessionRemovalTimer") { return etConfigParameter.eCONFIG_FAILED_SESSION_REMOVAL_TIMER; }
        else if (sParameterName == "VisitingUserTimer") { return etConfigParameter.eCONFIG_VISITING_USER_TIMER; }
        else if (sParameterName == "RtcpMonitoringPeriod") { return etConfigParameter.eCONFIG_RTCP_MONITORING_PERIOD; }
        else if (sParameterName == "SipMode") { return etConfigParameter.eCONFIG_SIP_MODE; }
        else if (sParameterName == "EnableGaldeviaEnvironmentOperations") { return etConfigParameter.eCONFIG_ENABLE_GALDEVIA_ENVIRONMENT_OPERATIONS; }
        else if (sParameterName == "SubscribeSecurity") { return etConfigParameter.eCONFIG_SUBSCRIBE_SECURITY; }
        else if (sParameterName == "SipSignalTransportType") { return etConfigParameter.eCONFIG_SIP_SIGNAL_TRANSPORT_TYPE; }
        else if (sParameterName == "ConfigurationServerSecureMode") { return etConfigParameter.eCONFIG_CONFIGURATION_SERVER_SECURE_MODE; }
        else if (sParameterName == "SipConferenceContinue") { return etConfigParameter.eCONFIG_SIP_CONFERENCE_CONTINUE; }
        else if (sParameterName == "CallForwardStatus") { return etConfigParameter.eCONFIG_CALL_FORWARD_STATUS; }
        else if (sParameterName == "CallForwardDelay") { return etConfigParameter.eCONFIG_CALL_FORWARD_DELAY; }
        else if (sParameterName == "CallForwardAddress") { return etConfigParameter.eCONFIG_CALL_FORWARD_ADDRESS; }
        else if (sParameterName == "CallCoverageAddress") { return etConfigParameter.eCONFIG_CALL_COVERAGE_ADDRESS; }
        else if (sParameterName == "CallTransferMode") { return etConfigParameter.eCONFIG_CALL_TRANSFER_MODE; }
        else if (sParameterName == "ProvideTransferType") { return etConfigParameter.eCONFIG_PROVIDE_TRANSFER_TYPE; }
        else if (sParameterName == "EnableEarlyMedia") { return etConfigParameter.eCONFIG_ENABLE_EARLY_MEDIA; }
        else if (sParameterName == "SignalingAdaptor") { return etConfigParameter.eCONFIG_SIGNALING_ADAPTOR; }
        else if (sParameterName == "UseAlsipUANativeTransportLibrary") { return etConfigParameter.eCONFIG_USE_ALSIP_UA_NATIVE_TRANSPORT_LIBRARY; }
        else if (sParameterName == "PeriodicCheckForASTFeatureTimeout") { return etConfigParameter.eCONFIG_PERIODIC_CHECK_FOR_AST_FEATURE_TIMEOUT; }
        else if (sParameterName == "ASTFeatureTimeoutValue") { return etConfigParameter.eCONFIG_AST_FEATURE_TIMEOUT_VALUE; }
        else if (sParameterName == "SIPHoldUnholdRetryDelay") { return etConfigParameter.eCONFIG_SIP_HOLD_UNHOLD_RETRY_DELAY; }
        else if (sParameterName == "RDSInitialRetryAttempts") { return etConfigParameter.eCONFIG_RDS_INITIAL_RETRY_ATTEMPTS; }
        else if (sParameterName == "RDSSubsequentRetryAttempts") { return etConfigParameter.eCONFIG_RDS_SUBSEQUENT_RETRY_ATTEMPTS; }
        else if (sParameterName == "InboundSubscriptionGrantDuration") { return etConfigParameter.eCONFIG_INBOUND_SUBSCRIPTION_GRANT_DURATION; }
        else if (sParameterName == "OutboundSubscriptionRequestDuration") { return etConfigParameter.eCONFIG_OUTBOUND_SUBSCRIPTION_REQUEST_DURATION; }
        else if (sParameterName == "NetworkRecoveryAttemptMinDelay") { return etConfigParameter.eCONFIG_NETWORK_RECOVERY_ATTEMPT_MIN_DELAY; }
        else if (sParameterName == "NetworkRecoveryAttemptMaxDelay") { return etConfigParameter.eCONFIG_NETWORK_RECOVERY_ATTEMPT_MAX_DELAY; }
        else if (sParameterName == "UseQuadZeroesForHold") { return etConfigParameter.eCONFIG_USE_QUAD_ZEROES_FOR_HOLD; }
        else if (sParameterName == "ServerLineAppearanceIdFormat") { return etConfigParameter.eCONFIG_SERVER_LINE_APPEARANCE_ID_FORMAT; }
        else if (sParameterName == "ServerLineOwnerFormat") { return etConfigParameter.eCONFIG_SERVER_LINE_OWNER_FORMAT; }
        else if (sParameterName == "ServerLineOwnerDomainFormat") { return etConfigParameter.eCONFIG_SERVER_LINE_OWNER_DOMAIN_FORMAT; }
        else if (sParameterName == "WaitForUnregistrationTimer") { return etConfigParameter.eCONFIG_WAIT_FOR_UNREGISTRATION_TIMER; }
        else if (sParameterName == "WaitForRegistrationTimer") { return etConfigParameter.eCONFIG_WAIT_FOR_REGISTRATION_TIMER; }
        else if (sParameterName == "SntpSyncInterval") { return etConfigParameter.eCONFIG_SNTP_SYNC_INTERVAL; }
        else if (sParameterName == "SntpSyncRandomizationInterval") { return etConfigParameter.eCONFIG_SNTP_SYNC_RANDOMIZATION_INTERVAL; }
        else if (sParameterName == "TcpKeepAliveTime") { return etConfigParameter.eCONFIG_TCP_KEEP_ALIVE_TIME; }
        else if (sParameterName == "TcpKeepAliveInterval") { return etConfigParameter.eCONFIG_TCP_KEEP_ALIVE_INTERVAL; }
        else if (sParameterName == "TcpKeepAliveStatus") { return etConfigParameter.eCONFIG_TCP_KEEP_ALIVE_STATUS; }
        else if (sParameterName == "EnableRtcp") { return etConfigParameter.eCONFIG_ENABLE_RTCP; }
        else if (sParameterName == "RtcpFlowrate") { return etConfigParameter.eCONFIG_RTCP_FLOWRATE; }
        else if (sParameterName == "DTMFPayloadType") { return etConfigParameter.eCONFIG_DTMF_PAYLOAD_TYPE; }
        else if (sParameterName == "G726PayloadType") { return etConfigParameter.eCONFIG_G726_PAYLOAD_TYPE; }
        else if (sParameterName == "MediaEncryptionParameters") { return etConfigParameter.eCONFIG_MEDIA_ENCRYPTION_PARAMETERS; }
        else if (sParameterName == "AllowableSourceIpAddressesForSnmpQueries") { return etConfigParameter.eCONFIG_ALLOWABLE_SOURCE_IP_ADDRESSES_FOR_SNMP_QUERIES; }
        else if (sParameterName == "SnmpCommunityNameString") { return etConfigParameter.eCONFIG_SNMP_COMMUNITY_NAME_STRING; }
        else if (sParameterName == "MyCertWait") { return etConfigParameter.eCONFIG_MY_CERT_WAIT; }
        else if (sParameterName == "MyCertRenew") { return etConfigParameter.eCONFIG_MY_CERT_RENEW; }
        else if (sParameterName == "TrustCerts") { return etConfigParameter.eCONFIG_TRUST_CERTS; }
        else if (sParameterName == "TrustList") { return etConfigParameter.eCONFIG_TRUST_LIST; }
        else if (sParameterName == "NvTrustCerts") { return etConfigParameter.eCONFIG_NV_TRUST_CERTS; }
        else if (sParameterName == "MyCertURL") { return etConfigParameter.eCONFIG_MY_CERT_URL; }
        else if (sParameterName == "MyCertCN") { return etConfigParameter.eCONFIG_MY_CERT_CN; }
        else if (sParameterName == "MyCertDN") { return etConfigParameter.eCONFIG_MY_CERT_DN; }
        else if (sParameterName == "MyCertKeyLen") { return etConfigParameter.eCONFIG_MY_CERT_KEY_LEN; }
        else if (sParameterName == "MyCertCAIdentifier") { return etConfigParameter.eCONFIG_MY_CERT_CA_IDENTIFIER; }
        else if (sParameterName == "HttpProxy") { return etConfigParameter.eCONFIG_HTTP_PROXY; }
        else if (sParameterName == "HttpExceptionDomains") { return etConfigParameter.eCONFIG_HTTP_EXCEPTION_DOMAINS; }
        else if (sParameterName == "MaxTrustCerts") { return etConfigParameter.eCONFIG_MAX_TRUST_CERTS; }
        else if (sParameterName == "FileServerTlsIdentificationRequired") { return etConfigParameter.eCONFIG_FILE_SERVER_TLS_IDENTIFICATION_REQUIRED; }
        else if (sParameterName == "LLDPEnabled") { return etConfigParameter.eCONFIG_LLDP_ENABLED; }
        else if (sParameterName == "CurrentAudioCodecReceive") { return etConfigParameter.eCONFIG_CURRENT_AUDIO_CODEC_RECEIVE; }
        else if (sParameterName == "CurrentAudioCodecTransmit") { return etConfigParameter.eCONFIG_CURRENT_AUDIO_CODEC_TRANSMIT; }
        else if (sParameterName == "FarEndAudioIpAddress") { return etConfigParameter.eCONFIG_FAR_END_AUDIO_IP_ADDRESS; }
        else if (sParameterName == "FarEndAudioPort") { return etConfigParameter.eCONFIG_FAR_END_AUDIO_PORT; }
        else if (sParameterName == "OwnAudioPort") { return etConfigParameter.eCONFIG_OWN_AUDIO_PORT; }
        else if (sParameterName == "CurrentPacketizationDelay") { return etConfigParameter.eCONFIG_CURRENT_PACKETIZATION_DELAY; }
        else if (sParameterName == "CurrentNetworkJitterDelay") { return etConfigParameter.eCONFIG_CURRENT_NETWORK_JITTER_DELAY; }
        else if (sParameterName == "RtpPortLow") { return etConfigParameter.eCONFIG_RTP_PORT_LOW; }
        else if (sParameterName == "RtpPortRange") { return etConfigParameter.eCONFIG_RTP_PORT_RANGE; }
        else if (sParameterName == "SigPortLow") { return etConfigParameter.eCONFIG_SIG_PORT_LOW; }
        else if (sParameterName == "SigPortRange") { return etConfigParameter.eCONFIG_SIG_PORT_RANGE; }
        else if (sParameterName == "DebugEnabled") { return etConfigParameter.eCONFIG_DEBUG_ENABLED; }
        else if (sParameterName == "SysLogEnabled") { return etConfigParameter.eCONFIG_SYS_LOG_ENABLED; }
        else if (sParameterName == "SysLogLevel") { return etConfigParameter.eCONFIG_SYS_LOG_LEVEL; }
        else if (sParameterName == "LocalLogLevel") { return etConfigParameter.eCONFIG_LOCAL_LOG_LEVEL; }
        else if (sParameterName == "LogCategoryList") { return etConfigParameter.eCONFIG_LOG_CATEGORY_LIST; }
        else if (sParameterName == "RemoteLogEnabled") { return etConfigParameter.eCONFIG_REMOTE_LOG_ENABLED; }
        else if (sParameterName == "EnableMasterControlVolumeUpdate") { return etConfigParameter.eCONFIG_ENABLE_MASTER_CONTROL_VOLUME_UPDATE; }
        else if (sParameterName == "ApplicationDownloadStatus") { return etConfigParameter.eCONFIG_APPLICATION_DOWNLOAD_STATUS; }
        else if (sParameterName == "UpgradeFileExecutionStatus") { return etConfigParameter.eCONFIG_UPGRADE_FILE_EXECUTION_STATUS; }
        else if (sParameterName == "RestartCounter") { return etConfigParameter.eCONFIG_RESTART_COUNTER; }
        else if (sParameterName == "ResourceMemoryLimit") { return etConfigParameter.eCONFIG_RESOURCE_MEMORY_LIMIT; }
        else if (sParameterName == "Ethernet1InterfaceCurrentOperationalMode") { return etConfigParameter.eCONFIG_ETHERNET1_INTERFACE_CURRENT_OPERATIONAL_MODE; }
        else if (sParameterName == "Ethernet2InterfaceCurrentOperationalMode") { return etConfigParameter.eCONFIG_ETHERNET2_INTERFACE_CURRENT_OPERATIONAL_MODE; }
        else if (sParameterName == "LastLoginStatus") { return etConfigParameter.eCONFIG_LAST_LOGIN_STATUS; }
        else if (sParameterName == "VisitingUserPrimaryPhone") { return etConfigParameter.eCONFIG_VISITING_USER_PRIMARY_PHONE; }
        else if (sParameterName == "SupportGigabit") { return etConfigParameter.eCONFIG_SUPPORT_GIGABIT; }
        else if (sParameterName == "SipUserAccount") { return etConfigParameter.eCONFIG_SIP_USER_ACCOUNT; }
        else if (sParameterName == "SipUserId") { return etConfigParameter.eCONFIG_SIP_USER_ID; }
        else if (sParameterName == "EnableSipUserId") { return etConfigParameter.eCONFIG_ENABLE_SIP_USER_ID; }
        else if (sParameterName == "SipUserPassword") { return etConfigParameter.eCONFIG_SIP_USER_PASSWORD; }
        else if (sParameterName == "AdminUserPassword") { return etConfigParameter.eCONFIG_ADMIN_USER_PASSWORD; }
        else if (sParameterName == "PrevSipUserAccount") { return etConfigParameter.eCONFIG_PREV_SIP_USER_ACCOUNT; }
        else if (sParameterName == "CallHistoryActivated") { return etConfigParameter.eCONFIG_CALL_HISTORY_ACTIVATED; }
        else if (sParameterName == "CallHistoryLoggingBridgedCalls") { return etConfigParameter.eCONFIG_CALL_HISTORY_LOGGING_BRIDGED_CALLS; }
        else if (sParameterName == "CallHistoryMaxEntries") { return etConfigParameter.eCONFIG_CALL_HISTORY_MAX_ENTRIES; }
        else if (sParameterName == "CallHistoryPersistent") { return etConfigParameter.eCONFIG_CALL_HISTORY_PERSISTENT; }
        else if (sParameterName == "MaxContactsEntries") { return etConfigParameter.eCONFIG_MAX_CONTACTS_ENTRIES; }
        else if (sParameterName == "EnableMultipleContactWarning") { return etConfigParameter.eCONFIG_ENABLE_MULTIPLE_CONTACT_WARNING; }
        else if (sParameterName == "EnableServerBasedPresence") { return etConfigParameter.eCONFIG_ENABLE_SERVER_BASED_PRESENCE; }
        else if (sParameterName == "PresenceListRequestURIFormat") { return etConfigParameter.eCONFIG_PRESENCE_LIST_REQUEST_URI_FORMAT; }
        else if (sParameterName == "PeriodicPresenceListTimeout") { return etConfigParameter.eCONFIG_PERIODIC_PRESENCE_LIST_TIMEOUT; }
        else if (sParameterName == "EnableAutomaticOnThePhonePresence") { return etConfigParameter.eCONFIG_ENABLE_AUTOMATIC_ON_THE_PHONE_PRESENCE; }
        else if (sParameterName == "EnableAutomaticIdlePresence") { return etConfigParameter.eCONFIG_ENABLE_AUTOMATIC_IDLE_PRESENCE; }
        else if (sParameterName == "LocalPresenceUpdateDelayTimer") { return etConfigParameter.eCONFIG_LOCAL_PRESENCE_UPDATE_DELAY_TIMER; }
        else if (sParameterName == "OfflineUserPeriodicQueryTimer") { return etConfigParameter.eCONFIG_OFFLINE_USER_PERIODIC_QUERY_TIMER; }
        else if (sParameterName == "OfflineUsersToPollLimit") { return etConfigParameter.eCONFIG_OFFLINE_USERS_TO_POLL_LIMIT; }
        else if (sParameterName == "WaitForIMResponseTimeInterval") { return etConfigParameter.eCONFIG_WAIT_FOR_IM_RESPONSE_TIME_INTERVAL; }
        else if (sParameterName == "UseExchangeContacts") { return etConfigParameter.eCONFIG_USE_EXCHANGE_CONTACTS; }
        else if (sParameterName == "UseExchangeCalendar") { return etConfigParameter.eCONFIG_USE_EXCHANGE_CALENDAR; }
        else if (sParameterName == "ExchangeUserDomain") { return etConfigParameter.eCONFIG_EXCHANGE_USER_DOMAIN; }
        else if (sParameterName == "ExchangeUserAccount") { return etConfigParameter.eCONFIG_EXCHANGE_USER_ACCOUNT; }
        else if (sParameterName == "ExchangeUserPassword") { return etConfigParameter.eCONFIG_EXCHANGE_USER_PASSWORD; }
        else if (sParameterName == "MessagingAppPhoneNumber") { return etConfigParameter.eCONFIG_MESSAGING_APP_PHONE_NUMBER; }
        else if (sParameterName == "ModularMessagingUserAccount") { return etConfigParameter.eCONFIG_MODULAR_MESSAGING_USER_ACCOUNT; }
        else if (sParameterName == "ModularMessagingUserPassword") { return etConfigParameter.eCONFIG_MODULAR_MESSAGING_USER_PASSWORD; }
        else if (sParameterName == "MessageWaitingExtension") { return etConfigParameter.eCONFIG_MESSAGE_WAITING_EXTENSION; }
        else if (sParameterName == "WmlBrowserProxyExceptionDomains") { return etConfigParameter.eCONFIG_WML_BROWSER_PROXY_EXCEPTION_DOMAINS; }
        else if (sParameterName == "WmlBrowserHomePage") { return etConfigParameter.eCONFIG_WML_BROWSER_HOME_PAGE; }
        else if (sParameterName == "WmlBrowserIdleTime") { return etConfigParameter.eCONFIG_WML_BROWSER_IDLE_TIME; }
        else if (sParameterName == "WmlBrowserIdleUri") { return etConfigParameter.eCONFIG_WML_BROWSER_IDLE_URI; }
        else if (sParameterName == "WmlBrowserProxyPort") { return etConfigParameter.eCONFIG_WML_BROWSER_PROXY_PORT; }
        else if (sParameterName == "WmlBrowserProxyServer") { return etConfigParameter.eCONFIG_WML_BROWSER_PROXY_SERVER; }
        else if (sParameterName == "GaldeviaMenuAdministrationUri") { return etConfigParameter.eCONFIG_GALDEVIA_MENU_ADMINISTRATION_URI; }
        else if (sParameterName == "WmlRealm") { return etConfigParameter.eCONFIG_WML_REALM; }
        else if (sParameterName == "WmlUserId") { return etConfigParameter.eCONFIG_WML_USER_ID; }
        else if (sParameterName == "WmlPassword") { return etConfigParameter.eCONFIG_WML_PASSWORD; }
        else if (sParameterName == "UserEnableVideo") { return etConfigParameter.eCONFIG_USER_ENABLE_VIDEO; }
        else if (sParameterName == "VideoLicensed") { return etConfigParameter.eCONFIG_VIDEO_LICENSED; }
        else if (sParameterName == "EnableVideoLicenseOverride") { return etConfigParameter.eCONFIG_ENABLE_VIDEO_LICENSE_OVERRIDE; }
        else if (sParameterName == "EnableTestAudioAdapter") { return etConfigParameter.eCONFIG_ENABLE_TEST_AUDIO_ADAPTER; }
        else if (sParameterName == "JitterBufferType") { return etConfigParameter.eCONFIG_JITTER_BUFFER_TYPE; }
        else if (sParameterName == "JitterBufferPlayoutDelay") { return etConfigParameter.eCONFIG_JITTER_BUFFER_PLAYOUT_DELAY; }
        else if (sParameterName == "JitterBufferLowWaterMark") { return etConfigParameter.eCONFIG_JITTER_BUFFER_LOW_WATER_MARK; }
        else if (sParameterName == "ReceiveGain") { return etConfigParameter.eCONFIG_RECEIVE_GAIN; }
        else if (sParameterName == "TransmitGain") { return etConfigParameter.eCONFIG_TRANSMIT_GAIN; }
        else if (sParameterName == "EnableFullDuplex") { return etConfigParameter.eCONFIG_ENABLE_FULL_DUPLEX; }
        else if (sParameterName == "EnableEchoCancellation") { return etConfigParameter.eCONFIG_ENABLE_ECHO_CANCELLATION; }
        else if (sParameterName == "EnableComfortNoise") { return etConfigParameter.eCONFIG_ENABLE_COMFORT_NOISE; }
        else if (sParameterName == "LoginMode") { return etConfigParameter.eCONFIG_LOGIN_MODE; }
        else if (sParameterName == "TelecommuteNumber") { return etConfigParameter.eCONFIG_TELECOMMUTE_NUMBER; }
        else if (sParameterName == "RemoteSCUserID") { return etConfigParameter.eCONFIG_REMOTE_SC_USER_ID; }
        else if (sParameterName == "LanguageFont") { return etConfigParameter.eCONFIG_LANGUAGE_FONT; }
        else if (sParameterName == "DialPlanMaxCityCodeDigits") { return etConfigParameter.eCONFIG_DIAL_PLAN_MAX_CITY_CODE_DIGITS; }
        else if (sParameterName == "DialPlanMinPhoneNumberDigits") { return etConfigParameter.eCONFIG_DIAL_PLAN_MIN_PHONE_NUMBER_DIGITS; }
        else if (sParameterName == "DialPlanMaxPhoneNumberDigits") { return etConfigParameter.eCONFIG_DIAL_PLAN_MAX_PHONE_NUMBER_DIGITS; }
        else if (sParameterName == "DialPlanAreaCode") { return etConfigParameter.eCONFIG_DIAL_PLAN_AREA_CODE; }
        else if (sParameterName == "DialPlanNationalPhoneNumbLengthList") { return etConfigParameter.eCONFIG_DIAL_PLAN_NATIONAL_PHONE_NUMB_LENGTH_LIST; }
        else if (sParameterName == "DialPlanLocalCallPrefix") { return etConfigParameter.eCONFIG_DIAL_PLAN_LOCAL_CALL_PREFIX; }
        else if (sParameterName == "DialPlanExtensionLengthList") { return etConfigParameter.eCONFIG_DIAL_PLAN_EXTENSION_LENGTH_LIST; }
        else if (sParameterName == "ConfirmDialStringEnabled") { return etConfigParameter.eCONFIG_CONFIRM_DIAL_STRING_ENABLED; }
        else if (sParameterName == "SessionMaxBitRate") { return etConfigParameter.eCONFIG_SESSION_MAX_BIT_RATE; }
        else if (sParameterName == "UserSessionMaxBitRate") { return etConfigParameter.eCONFIG_USER_SESSION_MAX_BIT_RATE; }
        else if (sParameterName == "MediaMaxBitRateAudio") { return etConfigParameter.eCONFIG_MEDIA_MAX_BIT_RATE_AUDIO; }
        else if (sParameterName == "MediaMaxBitRateVideo") { return etConfigParameter.eCONFIG_MEDIA_MAX_BIT_RATE_VIDEO; }
        else if (sParameterName == "BlockEmergencyCall") { return etConfigParameter.eCONFIG_BLOCK_EMERGENCY_CALL; }
        else if (sParameterName == "UseOwnExtForEmergencyCall") { return etConfigParameter.eCONFIG_USE_OWN_EXT_FOR_EMERGENCY_CALL; }
        else if (sParameterName == "EmergencyPhoneNumber") { return etConfigParameter.eCONFIG_EMERGENCY_PHONE_NUMBER; }
        else if (sParameterName == "NetworkRegion") { return etConfigParameter.eCONFIG_NETWORK_REGION; }
        else if (sParameterName == "AlternateGKAddressList") { return etConfigParameter.eCONFIG_ALTERNATE_GK_ADDRESS_LIST; }
        else if (sParameterName == "EnableH323ProtocolLog") { return etConfigParameter.eCONFIG_ENABLE_H323_PROTOCOL_LOG; }
        else if (sParameterName == "H323DialCompleteTimeout") { return etConfigParameter.eCONFIG_H323_DIAL_COMPLETE_TIMEOUT; }
        else if (sParameterName == "H323CallEndWaitTimeout") { return etConfigParameter.eCONFIG_H323_CALL_END_WAIT_TIMEOUT; }
        else if (sParameterName == "H323NewCallWaitTimeout") { return etConfigParameter.eCONFIG_H323_NEW_CALL_WAIT_TIMEOUT; }
        else if (sParameterName == "H323HoldCallWaitTimeout") { return etConfigParameter.eCONFIG_H323_HOLD_CALL_WAIT_TIMEOUT; }
        else if (sParameterName == "H323ActivateCallWaitTimeout") { return etConfigParameter.eCONFIG_H323_ACTIVATE_CALL_WAIT_TIMEOUT; }
        else if (sParameterName == "H323ConfMergeWaitTimeout") { return etConfigParameter.eCONFIG_H323_CONF_MERGE_WAIT_TIMEOUT; }
        else if (sParameterName == "H323CompleteTransferTimeout") { return etConfigParameter.eCONFIG_H323_COMPLETE_TRANSFER_TIMEOUT; }
        else if (sParameterName == "OverrideLocalIPAddress") { return etConfigParameter.eCONFIG_OVERRIDE_LOCAL_IP_ADDRESS; }
        else if (sParameterName == "EnableSignalChannelEncryption") { return etConfigParameter.eCONFIG_ENABLE_SIGNAL_CHANNEL_ENCRYPTION; }
        else if (sParameterName == "EnablePelriNexPortal") { return etConfigParameter.eCONFIG_ENABLE_PELRINEX_PORTAL; }
        else if (sParameterName == "UserEnablePelriNexPortal") { return etConfigParameter.eCONFIG_USER_ENABLE_PELRINEX_PORTAL; }
        else if (sParameterName == "PelriNexPortalUserName") { return etConfigParameter.eCONFIG_PELRINEX_PORTAL_USER_NAME; }
        else if (sParameterName == "PelriNexPortalPassword") { return etConfigParameter.eCONFIG_PELRINEX_PORTAL_PASSWORD; }
        else if (sParameterName == "PelriNexPortalLanguage") { return etConfigParameter.eCONFIG_PELRINEX_PORTAL_LANGUAGE; }
        else if (sParameterName == "PelriNexPortalURL") { return etConfigParameter.eCONFIG_PELRINEX_PORTAL_URL; }
        else if (sParameterName == "PeriodicPresencePublishTimeout") { return etConfigParameter.eCONFIG_PERIODIC_PRESENCE_PUBLISH_TIMEOUT; }
        else if (sParameterName == "UserOverrideInteface") { return etConfigParameter.eCONFIG_USER_OVERRIDE_INTEFACE; }
        else if (sParameterName == "UserOverridePorts") { return etConfigParameter.eCONFIG_USER_OVERRIDE_PORTS; }
        else if (sParameterName == "UserOverridePortLow") { return etConfigParameter.eCONFIG_USER_OVERRIDE_PORT_LOW; }
        else if (sParameterName == "UserOverridePortRange") { return etConfigParameter.eCONFIG_USER_OVERRIDE_PORT_RANGE; }
        else if (sParameterName == "VideoEnableQOS") { return etConfigParameter.eCONFIG_VIDEO_ENABLE_QOS; }
        else if (sParameterName == "Layer2PriorityForVideo") { return etConfigParameter.eCONFIG_LAYER2_PRIORITY_FOR_VIDEO; }
        else if (sParameterName == "DscpForVideo") { return etConfigParameter.eCONFIG_DSCP_FOR_VIDEO; }
        else if (sParameterName == "VideoRtpPortLow") { return etConfigParameter.eCONFIG_VIDEO_RTP_PORT_LOW; }
        else if (sParameterName == "VideoRtpPortRange") { return etConfigParameter.eCONFIG_VIDEO_RTP_PORT_RANGE; }
        else if (sParameterName == "VideoEnableDynamicBW") { return etConfigParameter.eCONFIG_VIDEO_ENABLE_DYNAMIC_BW; }
        else if (sParameterName == "VideoCPUPriority") { return etConfigParameter.eCONFIG_VIDEO_CPU_PRIORITY; }
        else if (sParameterName == "VideoAutoStart") { return etConfigParameter.eCONFIG_VIDEO_AUTO_START; }
        else if (sParameterName == "VideoPowerFrequency") { return etConfigParameter.eCONFIG_VIDEO_POWER_FREQUENCY; }
        else if (sParameterName == "VideoEnableFlickerReduction") { return etConfigParameter.eCONFIG_VIDEO_ENABLE_FLICKER_REDUCTION; }
        else if (sParameterName == "VideoPIPLocation") { return etConfigParameter.eCONFIG_VIDEO_PIP_LOCATION; }
        else if (sParameterName == "VideoPIPWindowSize") { return etConfigParameter.eCONFIG_VIDEO_PIP_WINDOW_SIZE; }
        else if (sParameterName == "VideoPIPMobility") { return etConfigParameter.eCONFIG_VIDEO_PIP_MOBILITY; }
        else if (sParameterName == "VideoPIPVisibility") { return etConfigParameter.eCONFIG_VIDEO_PIP_VISIBILITY; }
        else if (sParameterName == "VideoAutoFullScreen") { return etConfigParameter.eCONFIG_VIDEO_AUTO_FULL_SCREEN; }
        else if (sParameterName == "EnableH264Format") { return etConfigParameter.eCONFIG_ENABLE_H264_FORMAT; }
        else if (sParameterName == "EnableH2631998Format") { return etConfigParameter.eCONFIG_ENABLE_H2631998_FORMAT; }
        else if (sParameterName == "EnableH263Format") { return etConfigParameter.eCONFIG_ENABLE_H263_FORMAT; }
        else if (sParameterName == "EnableH261Format") { return etConfigParameter.eCONFIG_ENABLE_H261_FORMAT; }
        else if (sParameterName == "EnableH264") { return etConfigParameter.eCONFIG_ENABLE_H264; }
        else if (sParameterName == "EnableH2631998") { return etConfigParameter.eCONFIG_ENABLE_H2631998; }
        else if (sParameterName == "EnableH263") { return etConfigParameter.eCONFIG_ENABLE_H263; }
        else if (sParameterName == "EnableH261") { return etConfigParameter.eCONFIG_ENABLE_H261; }
        else if (sParameterName == "VideoPerformanceMode") { return etConfigParameter.eCONFIG_VIDEO_PERFORMANCE_MODE; }
        else if (sParameterName == "H264DynamicPayload") { return etConfigParameter.eCONFIG_H264_DYNAMIC_PAYLOAD; }
        else if (sParameterName == "H2631998DynamicPayload") { return etConfigParameter.eCONFIG_H2631998_DYNAMIC_PAYLOAD; }
        else if (sParameterName == "ForceLocalPayload") { return etConfigParameter.eCONFIG_FORCE_LOCAL_PAYLOAD; }
        else if (sParameterName == "VideoOptimizeRxCapabilities") { return etConfigParameter.eCONFIG_VIDEO_OPTIMIZE_RX_CAPABILITIES; }
        else if (sParameterName == "VideoOptimizeConfParticipantMode") { return etConfigParameter.eCONFIG_VIDEO_OPTIMIZE_CONF_PARTICIPANT_MODE; }
        else if (sParameterName == "VideoMaxFrameRate") { return etConfigParameter.eCONFIG_VIDEO_MAX_FRAME_RATE; }
        else if (sParameterName == "EnableLenovo") { return etConfigParameter.eCONFIG_ENABLE_LENOVO; }
        else if (sParameterName == "UserEnableLenovo") { return etConfigParameter.eCONFIG_USER_ENABLE_LENOVO; }
        else if (sParameterName == "ThinklightEnabled") { return etConfigParameter.eCONFIG_THINKLIGHT_ENABLED; }
        else if (sParameterName == "BiometricEnabled") { return etConfigParameter.eCONFIG_BIOMETRIC_ENABLED; }
        else if (sParameterName == "LenovoThinklightAvailable") { return etConfigParameter.eCONFIG_LENOVO_THINKLIGHT_AVAILABLE; }
        else if (sParameterName == "EnableWebDialIE") { return etConfigParameter.eCONFIG_ENABLE_WEB_DIAL_IE; }
        else if (sParameterName == "UserEnableWebDialIE") { return etConfigParameter.eCONFIG_USER_ENABLE_WEB_DIAL_IE; }
        else if (sParameterName == "EnableWebDialFirefox") { return etConfigParameter.eCONFIG_ENABLE_WEB_DIAL_FIREFOX; }
        else if (sParameterName == "UserEnableWebDialFirefox") { return etConfigParameter.eCONFIG_USER_ENABLE_WEB_DIAL_FIREFOX; }
        else if (sParameterName == "C2DEnabled") { return etConfigParameter.eCONFIG_C2_D_ENABLED; }
        else if (sParameterName == "MicrosoftOutlookContacts") { return etConfigParameter.eCONFIG_MICROSOFT_OUTLOOK_CONTACTS; }
        else if (sParameterName == "LotusNotesContacts") { return etConfigParameter.eCONFIG_LOTUS_NOTES_CONTACTS; }
        else if (sParameterName == "GaldeviaSearchDirectory") { return etConfigParameter.eCONFIG_GALDEVIA_SEARCH_DIRECTORY; }
        else
            return etConfigParameter.eCONFIG_UNDEFINED;
    }

    /// <summary>
    /// Comparison is by underlying int, so a value cast from a number behaves the same as the named
    /// member: (etConfigParameter)83 returns "Skins". eCONFIG_UNDEFINED (-1), eCONFIG_COUNT (426)
    /// and out-of-range casts such as (etConfigParameter)1000 match no branch and return null.
    /// Callers that log, concatenate or compare the result should check for null first.
    /// </summary>
    public static string GetParamNameFromParamEnum(etConfigParameter eParam)
    {
        // Round trip: GetParamEnumFromParamName("RtpPortLow") gives eCONFIG_RTP_PORT_LOW, value
        // 269. Passing that value here walks down to the branch with the same literal and returns
        // "RtpPortLow" again. Both chains must keep the same spelling for each member for this to
        // hold.
        if (eParam == etConfigParameter.eCONFIG_GROUP_ALLOCATION) { return "GroupAllocation"; }
        else if (eParam == etConfigParameter.eCONFIG_SIGNALING_PROTOCOL_ALLOCATION) { return "SignalingProtocolAllocation"; }
        else if (eParam == etConfigParameter.eCONFIG_SETTINGS_FILE_SECURE_DOWNLOAD_REQUIRED) { return "SettingsFileSecureDownloadRequired"; }
        else if (eParam == etConfigParameter.eCONFIG_SETTINGS_FILE_ACCEPT_SECURE_DOWNLOAD_ONLY) { return "SettingsFileAcceptSecureDownloadOnly"; }
        else if (eParam == etConfigParameter.eCONFIG_PHONE_MODEL_IDENTIFIER_COMPLETE) { return "PhoneModelIdentifierComplete"; }
        else if (eParam == etConfigParameter.eCONFIG_PHONE_MODEL_IDENTIFIER_SHORT_CODE) { return "PhoneModelIdentifierShortCode"; }
        else if (eParam == etConfigParameter.eCONFIG_PHONE_COM_CODE) { return "PhoneComCode"; }
        else if (eParam == etConfigParameter.eCONFIG_PHONE_SERIAL_NUMBER) { return "PhoneSerialNumber"; }
        else if (eParam == etConfigParameter.eCONFIG_PRINTED_WIRED_BOARD_COM_CODE) { return "PrintedWiredBoardComCode"; }
        else if (eParam == etConfigParameter.eCONFIG_PRINTED_WIRED_BOARD_SERIAL_NUMBER) { return "PrintedWiredBoardSerialNumber"; }
        else if (eParam == etConfigParameter.eCONFIG_OWN_MAC_ADDRESS) { return "OwnMacAddress"; }
        else if (eParam == etConfigParameter.eCONFIG_HW_VERSION) { return "HwVersion"; }
        else if (eParam == etConfigParameter.eCONFIG_HW_GENERATION) { return "HwGeneration"; }
        else if (eParam == etConfigParameter.eCONFIG_AUDIO_ZERO_DBM_MODE) { return "AudioZeroDbmMode"; }
        else if (eParam == etConfigParameter.eCONFIG_PROVIDE_OPTIONS_SCREEN) { return "ProvideOptionsScreen"; }
        else if (eParam == etConfigParameter.eCONFIG_PROVIDE_NETWORK_INFO_SCREEN) { return "ProvideNetworkInfoScreen"; }
        else if (eParam == etConfigParameter.eCONFIG_PROVIDE_LOGOUT) { return "ProvideLogout"; }
        else if (eParam == etConfigParameter.eCONFIG_ENABLE_CALL_LOG) { return "EnableCallLog"; }
        else if (eParam == etConfigParameter.eCONFIG_ENABLE_REDIAL) { return "EnableRedial"; }
        else if (eParam == etConfigParameter.eCONFIG_ENABLE_REDIAL_LIST) { return "EnableRedialList"; }
        else if (eParam == etConfigParameter.eCONFIG_ENABLE_CONTACTS) { return "EnableContacts"; }
        else if (eParam == etConfigParameter.eCONFIG_ENABLE_MODIFY_CONTACTS) { return "EnableModifyContacts"; }
        else if (eParam == etConfigParameter.eCONFIG_ENABLE_PRESENCE) { return "EnablePresence"; }
        else if (eParam == etConfigParameter.eCONFIG_ENABLE_IM) { return "EnableIM"; }
        else if (eParam == etConfigParameter.eCONFIG_MODULAR_MESSAGING_ENABLED) { return "ModularMessagingEnabled"; }
        else if (eParam == etConfigParameter.eCONFIG_ENABLE_G711_ALAW) { return "EnableG711Alaw"; }
        else if (eParam == etConfigParameter.eCONFIG_ENABLE_G711MULAW) { return "EnableG711mulaw"; }
        else if (eParam == etConfigParameter.eCONFIG_ENABLE_G729) { return "EnableG729"; }
        else if (eParam == etConfigParameter.eCONFIG_ENABLE_G722) { return "EnableG722"; }
        else if (eParam == etConfigParameter.eCONFIG_ENABLE_G726) { return "EnableG726"; }
        else if (eParam == etConfigParameter.eCONFIG_ENABLE_VIDEO) { return "EnableVideo"; }
        else if (eParam == etConfigParameter.eCONFIG_PROVIDE_EXCHANGE_CALENDAR) { return "ProvideExchangeCalendar"; }
        else if (eParam == etConfigParameter.eCONFIG_PROVIDE_EXCHANGE_CONTACTS) { return "ProvideExchangeContacts"; }
        else if (eParam == etConfigParameter.eCONFIG_PROVIDE_VIDEO_OPTION) { return "ProvideVideoOption"; }
        else if (eParam == etConfigParameter.eCONFIG_SHOW_PHONE_SCREEN_ON_CALL) { return "ShowPhoneScreenOnCall"; }
        else if (eParam == etConfigParameter.eCONFIG_SHOW_PHONE_SCREEN_ON_ALERT) { return "ShowPhoneScreenOnAlert"; }
        else if (eParam == etConfigParameter.eCONFIG_DISPLAY_CALL_TIMERS) { return "DisplayCallTimers"; }
        else if (eParam == etConfigParameter.eCONFIG_USE_VISUAL_ALERTING) { return "UseVisualAlerting"; }
        else if (eParam == etConfigParameter.eCONFIG_EFFECT_OF_REDIAL_BUTTON) { return "EffectOfRedialButton"; }
        else if (eParam == etConfigParameter.eCONFIG_DEFAULT_AUDIO_PATH) { return "DefaultAudioPath"; }
        else if (eParam == etConfigParameter.eCONFIG_AUTO_ANSWER_MODE) { return "AutoAnswerMode"; }
        else if (eParam == etConfigParameter.eCONFIG_BACKLIGHT_OFF_TIMER) { return "BacklightOffTimer"; }
        else if (eParam == etConfigParameter.eCONFIG_BUTTON_CLICKS_ENABLED) { return "ButtonClicksEnabled"; }
        else if (eParam == etConfigParameter.eCONFIG_ERRORTONE_ENABLED) { return "ErrortoneEnabled"; }
        else if (eParam == etConfigParameter.eCONFIG_PERSONAL_RING_TONE_PATTERN) { return "PersonalRingTonePattern"; }
        else if (eParam == etConfigParameter.eCONFIG_HANDSFREE_OPERATIONAL_MODE) { return "HandsfreeOperationalMode"; }
        else if (eParam == etConfigParameter.eCONFIG_HEADSET_OPERATIONAL_MODE) { return "HeadsetOperationalMode"; }
        else if (eParam == etConfigParameter.eCONFIG_AUDIO_ALERT_MODE) { return "AudioAlertMode"; }
        else if (eParam == etConfigParameter.eCONFIG_MAX_SESSION_APPEARANCES) { return "MaxSessionAppearances"; }
        else if (eParam == etConfigParameter.eCONFIG_ENABLE_ALPHANUMERIC_DIALING) { return "EnableAlphanumericDialing"; }
        else if (eParam == etConfigParameter.eCONFIG_PROVIDE_EDITED_DIALING) { return "ProvideEditedDialing"; }
        else if (eParam == etConfigParameter.eCONFIG_CRAFT_PROCEDURE_RESTRICTIONS) { return "CraftProcedureRestrictions"; }
        else if (eParam == etConfigParameter.eCONFIG_ENHANCED_LOCAL_DIALING_ENABLED) { return "EnhancedLocalDialingEnabled"; }
        else if (eParam == etConfigParameter.eCONFIG_CALL_TYPE_DIGIT_CONVERSION_SUPPORT) { return "CallTypeDigitConversionSupport"; }
        else if (eParam == etConfigParameter.eCONFIG_SEND_DTMF_TYPE) { return "SendDtmfType"; }
        else if (eParam == etConfigParameter.eCONFIG_ACTIVATE_AUTO_HOLD) { return "ActivateAutoHold"; }
        else if (eParam == etConfigParameter.eCONFIG_ADDITIONAL_FORWARDING_FEATURES) { return "AdditionalForwardingFeatures"; }
        else if (eParam == etConfigParameter.eCONFIG_PHONE_SCREEN_EXT_URL) { return "PhoneScreenExtURL"; }
        else if (eParam == etConfigParameter.eCONFIG_MAX_LOCAL_CONFERENCE_PARTIES) { return "MaxLocalConferenceParties"; }
        else if (eParam == etConfigParameter.eCONFIG_CONFERENCE_TYPE) { return "ConferenceType"; }
        else if (eParam == etConfigParameter.eCONFIG_SELECT_RINGING_CALL_APPEARANCE_ON_OFF_HOOK) { return "SelectRingingCallAppearanceOnOffHook"; }
        else if (eParam == etConfigParameter.eCONFIG_SELECT_RINGING_BRIDGED_APPEARANCE_ON_OFF_HOOK) { return "SelectRingingBridgedAppearanceOnOffHook"; }
        else if (eParam == etConfigParameter.eCONFIG_VISITING_USER_MODE) { return "VisitingUserMode"; }
        else if (eParam == etConfigParameter.eCONFIG_QUICK_LOGIN_STATUS) { return "QuickLoginStatus"; }
        else if (eParam == etConfigParameter.eCONFIG_CALL_FWD_ALL_ADDR) { return "CallFwdAllAddr"; }
        else if (eParam == etConfigParameter.eCONFIG_CALL_FWD_ALL_ACTIVE) { return "CallFwdAllActive"; }
        else if (eParam == etConfigParameter.eCONFIG_CALL_FWD_BUSY_ADDR) { return "CallFwdBusyAddr"; }
        else if (eParam == etConfigParameter.eCONFIG_CALL_FWD_BUSY_ACTIVE) { return "CallFwdBusyActive"; }
        else if (eParam == etConfigParameter.eCONFIG_CALL_FWD_NO_ANS_ADDR) { return "CallFwdNoAnsAddr"; }
        else if (eParam == etConfigParameter.eCONFIG_CALL_FWD_NO_ANS_ACTIVE) { return "CallFwdNoAnsActive"; }
        else if (eParam == etConfigParameter.eCONFIG_AGC_FOR_HANDSET) { return "AgcForHandset"; }
        else if (eParam == etConfigParameter.eCONFIG_AGC_FOR_HEADSET) { return "AgcForHeadset"; }
        else if (eParam == etConfigParameter.eCONFIG_AGC_FOR_SPEAKER) { return "AgcForSpeaker"; }
        else if (eParam == etConfigParameter.eCONFIG_AUDIO_ENVIRONMENT_SELECTION_INDEX) { return "AudioEnvironmentSelectionIndex"; }
        else if (eParam == etConfigParameter.eCONFIG_SIDETONE_SETTINGS_HEADSET) { return "SidetoneSettingsHeadset"; }
        else if (eParam == etConfigParameter.eCONFIG_SIDETONE_SETTINGS_HANDSET) { return "SidetoneSettingsHandset"; }
        else if (eParam == etConfigParameter.eCONFIG_REDIRECT_TONE) { return "RedirectTone"; }
        else if (eParam == etConfigParameter.eCONFIG_SIP_USER_DISPLAYNAME) { return "SipUserDisplayname"; }
        else if (eParam == etConfigParameter.eCONFIG_FAVORITES) { return "Favorites"; }
        else if (eParam == etConfigParameter.eCONFIG_PERSONAL_LABELS) { return "PersonalLabels"; }
        else if (eParam == etConfigParameter.eCONFIG_CNG_LABEL) { return "CngLabel"; }
        else if (eParam == etConfigParameter.eCONFIG_DISPLAY_BRIGHTNESS) { return "DisplayBrightness"; }
        else if (eParam == etConfigParameter.eCONFIG_DISPLAY_CONTRAST) { return "DisplayContrast"; }
        else if (eParam == etConfigParameter.eCONFIG_SKINS) { return "Skins"; }
        else if (eParam == etConfigParameter.eCONFIG_CURRENT_SKIN) { return "CurrentSkin"; }
        else if (eParam == etConfigParameter.eCONFIG_LOGOS) { return "Logos"; }
        else if (eParam == etConfigParameter.eCONFIG_CURRENT_LOGO) { return "CurrentLogo"; }
        else if (eParam == etConfigParameter.eCONFIG_SYSTEM_LANGUAGE_FILE) { return "SystemLanguageFile"; }
        else if (eParam == etConfigParameter.eCONFIG_USER_PREFERRED_LANGUAGE) { return "UserPreferredLanguage"; }
        else if (eParam == etConfigParameter.eCONFIG_LANGUAGE_FILE_IN_USE) { return "LanguageFileInUse"; }
        else if (eParam == etConfigParameter.eCONFIG_BUILTIN_LANGUAGE_SELECTABLE) { return "BuiltinLanguageSelectable"; }
        else if (eParam == etConfigParameter.eCONFIG_LANGUAGES_RESOURCE_LIST) { return "LanguagesResourceList"; }
        else if (eParam == etConfigParameter.eCONFIG_LANGUAGE_FILE_RESOURCE_LIST) { return "LanguageFileResourceList"; }
        else if (eParam == etConfigParameter.eCONFIG_COUNTRY) { return "Country"; }
        else if (eParam == etConfigParameter.eCONFIG_INPUT_METHOD) { return "InputMethod"; }
        else if (eParam == etConfigParameter.eCONFIG_FONT_IN_USE) { return "FontInUse"; }
        else if (eParam == etConfigParameter.eCONFIG_MAX_NUMBER_OF_ADDITIONAL_LANGUAGES) { return "MaxNumberOfAdditionalLanguages"; }
        else if (eParam == etConfigParameter.eCONFIG_DATE_FORMAT) { return "DateFormat"; }
        else if (eParam == etConfigParameter.eCONFIG_TIME_FORMAT) { return "TimeFormat"; }
        else if (eParam == etConfigParameter.eCONFIG_OFFSET_TO_GMT_TIME) { return "OffsetToGmtTime"; }
        else if (eParam == etConfigParameter.eCONFIG_DAYLIGHT_SAVING_SETTING_MODE) { return "DaylightSavingSettingMode"; }
        else if (eParam == etConfigParameter.eCONFIG_DAYLIGHT_SAVING_TIME_OFFSET) { return "DaylightSavingTimeOffset"; }
        else if (eParam == etConfigParameter.eCONFIG_DAYLIGHT_SAVING_TIME_START) { return "DaylightSavingTimeStart"; }
        else if (eParam == etConfigParameter.eCONFIG_DAYLIGHT_SAVING_TIME_STOP) { return "DaylightSavingTimeStop"; }
        else if (eParam == etConfigParameter.eCONFIG_OWN_IP_ADDRESS) { return "OwnIPAddress"; }
        else if (eParam == etConfigParameter.eCONFIG_VIRTUAL_IP_ADDRESS) { return "VirtualIPAddress"; }
        else if (eParam == etConfigParameter.eCONFIG_DEFAULT_GATEWAY_ADDRESS_LIST) { return "DefaultGatewayAddressList"; }
        else if (eParam == etConfigParameter.eCONFIG_ROUTER_IN_USE) { return "RouterInUse"; }
        else if (eParam == etConfigParameter.eCONFIG_SUBNET_MASK) { return "SubnetMask"; }
        else if (eParam == etConfigParameter.eCONFIG_USE_DHCP) { return "UseDHCP"; }
        else if (eParam == etConfigParameter.eCONFIG_DHCP_CHADDR_FIELD_NUMBER) { return "DhcpChaddrFieldNumber"; }
        else if (eParam == etConfigParameter.eCONFIG_DHCP_SITE_SPECIFIC_OPTION_NUMBER) { return "DhcpSiteSpecificOptionNumber"; }
        else if (eParam == etConfigParameter.eCONFIG_DHCP_LEASE_VIOLATION_FLAG) { return "DhcpLeaseViolationFlag"; }
        else if (eParam == etConfigParameter.eCONFIG_ICMP_DEST_UNREACHABLE_GENERATION) { return "IcmpDestUnreachableGeneration"; }
        else if (eParam == etConfigParameter.eCONFIG_ICMP_REDIRECT_PROCESSING) { return "IcmpRedirectProcessing"; }
        else if (eParam == etConfigParameter.eCONFIG_MTU_SIZE) { return "MTUSize"; }
        else if (eParam == etConfigParameter.eCONFIG_ETHERNET1_INTERFACE_STATUS) { return "Ethernet1InterfaceStatus"; }
        else if (eParam == etConfigParameter.eCONFIG_ETHERNET2_INTERFACE_STATUS) { return "Ethernet2InterfaceStatus"; }
        else if (eParam == etConfigParameter.eCONFIG_PO_E_CONSERVATION_SUPPORT) { return "PoEConservationSupport"; }
        else if (eParam == etConfigParameter.eCONFIG_PO_E_CONSERVATION_MODE) { return "PoEConservationMode"; }
        else if (eParam == etConfigParameter.eCONFIG_LAYER2_PRIORITY_FOR_AUDIO) { return "Layer2PriorityForAudio"; }
        else if (eParam == etConfigParameter.eCONFIG_LAYER2_PRIORITY_FOR_SIGNALLING) { return "Layer2PriorityForSignalling"; }
        else if (eParam == etConfigParameter.eCONFIG_DSCP_FOR_AUDIO) { return "DscpForAudio"; }
        else if (eParam == etConfigParameter.eCONFIG_DSCP_FOR_SIGNALING) { return "DscpForSignaling"; }
        else if (eParam == etConfigParameter.eCONFIG_LAYER2_QOS_MODE) { return "Layer2QosMode"; }
        else if (eParam == etConfigParameter.eCONFIG_VLAN_ID) { return "VlanId"; }
        else if (eParam == etConfigParameter.eCONFIG_VLAN_ID_INIT_VALUE) { return "VlanIdInitValue"; }
        else if (eParam == etConfigParameter.eCONFIG_VLAN_TEST_TIMER) { return "VlanTestTimer"; }
        else if (eParam == etConfigParameter.eCONFIG_ETHERNET2_INTERFACE_VLAN_SEPARATION) { return "Ethernet2InterfaceVlanSeparation"; }
        else if (eParam == etConfigParameter.eCONFIG_ETHERNET2_INTERFACE_VLAN_ID) { return "Ethernet2InterfaceVlanId"; }
        else if (eParam == etConfigParameter.eCONFIG_ETHERNET2_INTERFACE_PRIORITY) { return "Ethernet2InterfacePriority"; }
        else if (eParam == etConfigParameter.eCONFIG_LAYER_QOS_TAGGING_STATUS) { return "LayerQosTaggingStatus"; }
        else if (eParam == etConfigParameter.eCONFIG_VLAN_ID_IN_USE) { return "VlanIdInUse"; }
        else if (eParam == etConfigParameter.eCONFIG_DOT1X_STATUS) { return "Dot1xStatus"; }
        else if (eParam == etConfigParameter.eCONFIG_DOT1X_MODE) { return "Dot1xMode"; }
        else if (eParam == etConfigParameter.eCONFIG_DOT1X_IDENTIFIER) { return "Dot1xIdentifier"; }
        else if (eParam == etConfigParameter.eCONFIG_DOT1X_PASSWORD) { return "Dot1xPassword"; }
        else if (eParam == etConfigParameter.eCONFIG_DOT1X_EAP_METHODS) { return "Dot1xEAPMethods"; }
        else if (eParam == etConfigParameter.eCONFIG_APPLICATION_NAME_TO_EXECUTE) { return "ApplicationNameToExecute"; }
        else if (eParam == etConfigParameter.eCONFIG_APPLICATION_NAME_IN_USE) { return "ApplicationNameInUse"; }
        else if (eParam == etConfigParameter.eCONFIG_BACKUP_SOFTWARE_NAME) { return "BackupSoftwareName"; }
        else if (eParam == etConfigParameter.eCONFIG_UPGRADE_FILE_NAME) { return "UpgradeFileName"; }
        else if (eParam == etConfigParameter.eCONFIG_DNS_SERVER_LIST) { return "DnsServerList"; }
        else if (eParam == etConfigParameter.eCONFIG_DNS_SERVER_IN_USE) { return "DnsServerInUse"; }
        else if (eParam == etConfigParameter.eCONFIG_DNS_DOMAIN) { return "DnsDomain"; }
        else if (eParam == etConfigParameter.eCONFIG_FILE_SERVER_HTTP_DOWNLOAD_LIST) { return "FileServerHttpDownloadList"; }
        else if (eParam == etConfigParameter.eCONFIG_FILE_SERVER_HTTP_DOWNLOAD_IN_USE) { return "FileServerHttpDownloadInUse"; }
        else if (eParam == etConfigParameter.eCONFIG_FILE_SERVER_TLS_DOWNLOAD_LIST) { return "FileServerTlsDownloadList"; }
        else if (eParam == etConfigParameter.eCONFIG_FILE_SERVER_TLS_DOWNLOAD_IN_USE) { return "FileServerTlsDownloadInUse"; }
        else if (eParam == etConfigParameter.eCONFIG_DIRECTORY_FOR_HTTP_DOWNLOAD) { return "DirectoryForHttpDownload"; }
        else if (eParam == etConfigParameter.eCONFIG_DIRECTORY_FOR_TLS_DOWNLOAD) { return "DirectoryForTlsDownload"; }
        else if (eParam == etConfigParameter.eCONFIG_PORT_FOR_HTTP_DOWNLOAD) { return "PortForHttpDownload"; }
        else if (eParam == etConfigParameter.eCONFIG_PORT_FOR_TLS_DOWNLOAD) { return "PortForTlsDownload"; }
        else if (eParam == etConfigParameter.eCONFIG_CONFIGURATION_SERVER_LIST) { return "ConfigurationServerList"; }
        else if (eParam == etConfigParameter.eCONFIG_CONFIGURATION_SERVER_IN_USE) { return "ConfigurationServerInUse"; }
        else if (eParam == etConfigParameter.eCONFIG_SIP_REGISTRAR_LIST) { return "SipRegistrarList"; }
        else if (eParam == etConfigParameter.eCONFIG_SIP_REGISTRAR_IN_USE) { return "SipRegistrarInUse"; }
        else if (eParam == etConfigParameter.eCONFIG_SIP_PROXY_SERVER_LIST) { return "SipProxyServerList"; }
        else if (eParam == etConfigParameter.eCONFIG_SIP_PROXY_SERVER_IN_USE) { return "SipProxyServerInUse"; }
        else if (eParam == etConfigParameter.eCONFIG_SIP_PROXY_SERVER_VERSION) { return "SipProxyServerVersion"; }
        else if (eParam == etConfigParameter.eCONFIG_SIP_DOMAIN) { return "SipDomain"; }
        else if (eParam == etConfigParameter.eCONFIG_DEFAULT_SIP_PORT) { return "DefaultSipPort"; }
        else if (eParam == etConfigParameter.eCONFIG_DEFAULT_SIP_PORT_SECURE) { return "DefaultSipPortSecure"; }
        else if (eParam == etConfigParameter.eCONFIG_PRESENCE_SERVER_LIST) { return "PresenceServerList"; }
        else if (eParam == etConfigParameter.eCONFIG_PRESENCE_SERVER_IN_USE) { return "PresenceServerInUse"; }
        else if (eParam == etConfigParameter.eCONFIG_MESSAGE_WAITING_IND_SERVER_LIST) { return "MessageWaitingIndServerList"; }
        else if (eParam == etConfigParameter.eCONFIG_MESSAGE_WAITING_IND_SERVER_IN_USE) { return "MessageWaitingIndServerInUse"; }
        else if (eParam == etConfigParameter.eCONFIG_MUSIC_ON_HOLD_SERVER_LIST) { return "MusicOnHoldServerList"; }
        else if (eParam == etConfigParameter.eCONFIG_MUSIC_ON_HOLD_SERVER_IN_USE) { return "MusicOnHoldServerInUse"; }
        else if (eParam == etConfigParameter.eCONFIG_SNTP_SERVER_LIST) { return "SntpServerList"; }
        else if (eParam == etConfigParameter.eCONFIG_SNTP_SERVER_IN_USE) { return "SntpServerInUse"; }
        else if (eParam == etConfigParameter.eCONFIG_MODULAR_MESSAGING_SERVER_LIST) { return "ModularMessagingServerList"; }
        else if (eParam == etConfigParameter.eCONFIG_MODULAR_MESSAGING_SERVER_IN_USE) { return "ModularMessagingServerInUse"; }
        else if (eParam == etConfigParameter.eCONFIG_DEFAULT_MODULAR_MESSAGING_SERVER_PORT) { return "DefaultModularMessagingServerPort"; }
        else if (eParam == etConfigParameter.eCONFIG_SYS_LOG_SERVER_ADDRESS) { return "SysLogServerAddress"; }
        else if (eParam == etConfigParameter.eCONFIG_RTCP_MONITORING_IP_ADDRESS) { return "RtcpMonitoringIpAddress"; }
        else if (eParam == etConfigParameter.eCONFIG_RTCP_MONITORING_PORT_NUMBER) { return "RtcpMonitoringPortNumber"; }
        else if (eParam == etConfigParameter.eCONFIG_EXCHANGE_SERVER_LIST) { return "ExchangeServerList"; }
        else if (eParam == etConfigParameter.eCONFIG_EXCHANGE_SERVER_IN_USE) { return "ExchangeServerInUse"; }
        else if (eParam == etConfigParameter.eCONFIG_CNA_SERVER_LIST) { return "CnaServerList"; }
        else if (eParam == etConfigParameter.eCONFIG_CNA_SERVER_IN_USE) { return "CnaServerInUse"; }
        else if (eParam == etConfigParameter.eCONFIG_CNA_REGISTRATION_PORT) { return "CnaRegistrationPort"; }
        else if (eParam == etConfigParameter.eCONFIG_CONFERENCE_SERVER_URI) { return "ConferenceServerUri"; }
        else if (eParam == etConfigParameter.eCONFIG_CONFERENCE_SERVER_IN_USE) { return "ConferenceServerInUse"; }
        else if (eParam == etConfigParameter.eCONFIG_DIAL_PLAN_IN_NON_PPM_FORMAT) { return "DialPlanInNonPpmFormat"; }
        else if (eParam == etConfigParameter.eCONFIG_DIAL_PLAN_COUNTRY_CODE) { return "DialPlanCountryCode"; }
        else if (eParam == etConfigParameter.eCONFIG_DIAL_PLAN_INTERNAL_EXTENS_NUMB_LENGTH) { return "DialPlanInternalExtensNumbLength"; }
        else if (eParam == etConfigParameter.eCONFIG_DIAL_PLAN_INTERNATIONAL_ACCESS_CODE) { return "DialPlanInternationalAccessCode"; }
        else if (eParam == etConfigParameter.eCONFIG_DIAL_PLAN_LONG_DISTANCE_ACCESS_CODE) { return "DialPlanLongDistanceAccessCode"; }
        else if (eParam == etConfigParameter.eCONFIG_DIAL_PLAN_NATIONAL_PHONE_NUMB_LENGTH) { return "DialPlanNationalPhoneNumbLength"; }
        else if (eParam == etConfigParameter.eCONFIG_DIAL_PLAN_OUTSIDE_LINE_ACCESS_CODE) { return "DialPlanOutsideLineAccessCode"; }
        else if (eParam == etConfigParameter.eCONFIG_EMERGENCY_NUMBER) { return "EmergencyNumber"; }
        else if (eParam == etConfigParameter.eCONFIG_EXTERNAL_APP_INTERFACE_PORT) { return "ExternalAppInterfacePort"; }
        else if (eParam == etConfigParameter.eCONFIG_EXTERNAL_APP_INTERFACE_TRANSPORT_TYPE) { return "ExternalAppInterfaceTransportType"; }
        else if (eParam == etConfigParameter.eCONFIG_EXTERNAL_APP_INTERFACE_STATUS) { return "ExternalAppInterfaceStatus"; }
        else if (eParam == etConfigParameter.eCONFIG_REGISTRATION_TIMER) { return "RegistrationTimer"; }
        else if (eParam == etConfigParameter.eCONFIG_NO_DIGITS_ENTERED_TIMEOUT_DURATION) { return "NoDigitsEnteredTimeoutDuration"; }
        else if (eParam == etConfigParameter.eCONFIG_INTER_DIGIT_DIALING_TIMEOUT_DURATION) { return "InterDigitDialingTimeoutDuration"; }
        else if (eParam == etConfigParameter.eCONFIG_LINE_RESERVATION_TIMER) { return "LineReservationTimer"; }
        else if (eParam == etConfigParameter.eCONFIG_SCREEN_SAVER_ON_TIMER) { return "ScreenSaverOnTimer"; }
        else if (eParam == etConfigParameter.eCONFIG_FAILED_SESSION_REMOVAL_TIMER) { return "FailedSessionRemovalTimer"; }
        else if (eParam == etConfigParameter.eCONFIG_VISITING_USER_TIMER) { return "VisitingUserTimer"; }
        else if (eParam == etConfigParameter.eCONFIG_RTCP_MONITORING_PERIOD) { return "RtcpMonitoringPeriod"; }
        else if (eParam == etConfigParameter.eCONFIG_SIP_MODE) { return "SipMode"; }
        else if (eParam == etConfigParameter.eCONFIG_ENABLE_GALDEVIA_ENVIRONMENT_OPERATIONS) { return "EnableGaldeviaEnvironmentOperations"; }
        else if (eParam == etConfigParameter.eCONFIG_SUBSCRIBE_SECURITY) { return "SubscribeSecurity"; }
        else if (eParam == etConfigParameter.eCONFIG_SIP_SIGNAL_TRANSPORT_TYPE) { return "SipSignalTransportType"; }
        else if (eParam == etConfigParameter.eCONFIG_CONFIGURATION_SERVER_SECURE_MODE) { return "ConfigurationServerSecureMode"; }
        else if (eParam == etConfigParameter.eCONFIG_SIP_CONFERENCE_CONTINUE) { return "SipConferenceContinue"; }
        else if (eParam == etConfigParameter.eCONFIG_CALL_FORWARD_STATUS) { return "CallForwardStatus"; }
        else if (eParam == etConfigParameter.eCONFIG_CALL_FORWARD_DELAY) { return "CallForwardDelay"; }
        else if (eParam == etConfigParameter.eCONFIG_CALL_FORWARD_ADDRESS) { return "CallForwardAddress"; }
        else if (eParam == etConfigParameter.eCONFIG_CALL_COVERAGE_ADDRESS) { return "CallCoverageAddress"; }
        else if (eParam == etConfigParameter.eCONFIG_CALL_TRANSFER_MODE) { return "CallTransferMode"; }
        else if (eParam == etConfigParameter.eCONFIG_PROVIDE_TRANSFER_TYPE) { return "ProvideTransferType"; }
        else if (eParam == etConfigParameter.eCONFIG_ENABLE_EARLY_MEDIA) { return "EnableEarlyMedia"; }
        else if (eParam == etConfigParameter.eCONFIG_SIGNALING_ADAPTOR) { return "SignalingAdaptor"; }
        else if (eParam == etConfigParameter.eCONFIG_USE_ALSIP_UA_NATIVE_TRANSPORT_LIBRARY) { return "UseAlsipUANativeTransportLibrary"; }
        else if (eParam == etConfigParameter.eCONFIG_PERIODIC_CHECK_FOR_AST_FEATURE_TIMEOUT) { return "PeriodicCheckForASTFeatureTimeout"; }
        else if (eParam == etConfigParameter.eCONFIG_AST_FEATURE_TIMEOUT_VALUE) { return "ASTFeatureTimeoutValue"; }
        else if (eParam == etConfigParameter.eCONFIG_SIP_HOLD_UNHOLD_RETRY_DELAY) { return "SIPHoldUnholdRetryDelay"; }
        else if (eParam == etConfigParameter.eCONFIG_RDS_INITIAL_RETRY_ATTEMPTS) { return "RDSInitialRetryAttempts"; }
        else if (eParam == etConfigParameter.eCONFIG_RDS_SUBSEQUENT_RETRY_ATTEMPTS) { return "RDSSubsequentRetryAttempts"; }
        else if (eParam == etConfigParameter.eCONFIG_INBOUND_SUBSCRIPTION_GRANT_DURATION) { return "InboundSubscriptionGrantDuration"; }
        else if (eParam == etConfigParameter.eCONFIG_OUTBOUND_SUBSCRIPTION_REQUEST_DURATION) { return "OutboundSubscriptionRequestDuration"; }
        else if (eParam == etConfigParameter.eCONFIG_NETWORK_RECOVERY_ATTEMPT_MIN_DELAY) { return "NetworkRecoveryAttemptMinDelay"; }
        else if (eParam == etConfigParameter.eCONFIG_NETWORK_RECOVERY_ATTEMPT_MAX_DELAY) { return "NetworkRecoveryAttemptMaxDelay"; }
        else if (eParam == etConfigParameter.eCONFIG_USE_QUAD_ZEROES_FOR_HOLD) { return "UseQuadZeroesForHold"; }
        else if (eParam == etConfigParameter.eCONFIG_SERVER_LINE_APPEARANCE_ID_FORMAT) { return "ServerLineAppearanceIdFormat"; }
        else if (eParam == etConfigParameter.eCONFIG_SERVER_LINE_OWNER_FORMAT) { return "ServerLineOwnerFormat"; }
        else if (eParam == etConfigParameter.eCONFIG_SERVER_LINE_OWNER_DOMAIN_FORMAT) { return "ServerLineOwnerDomainFormat"; }
        else if (eParam == etConfigParameter.eCONFIG_WAIT_FOR_UNREGISTRATION_TIMER) { return "WaitForUnregistrationTimer"; }
        else if (eParam == etConfigParameter.eCONFIG_WAIT_FOR_REGISTRATION_TIMER) { return "WaitForRegistrationTimer"; }
        else if (eParam == etConfigParameter.eCONFIG_SNTP_SYNC_INTERVAL) { return "SntpSyncInterval"; }
        else if (eParam == etConfigParameter.eCONFIG_SNTP_SYNC_RANDOMIZATION_INTERVAL) { return "SntpSyncRandomizationInterval"; }
        else if (eParam == etConfigParameter.eCONFIG_TCP_KEEP_ALIVE_TIME) { return "TcpKeepAliveTime"; }
        else if (eParam == etConfigParameter.eCONFIG_TCP_KEEP_ALIVE_INTERVAL) { return "TcpKeepAliveInterval"; }
        else if (eParam == etConfigParameter.eCONFIG_TCP_KEEP_ALIVE_STATUS) { return "TcpKeepAliveStatus"; }
        else if (eParam == etConfigParameter.eCONFIG_ENABLE_RTCP) { return "EnableRtcp"; }
        else if (eParam == etConfigParameter.eCONFIG_RTCP_FLOWRATE) { return "RtcpFlowrate"; }
        else if (eParam == etConfigParameter.eCONFIG_DTMF_PAYLOAD_TYPE) { return "DTMFPayloadType"; }
        else if (eParam == etConfigParameter.eCONFIG_G726_PAYLOAD_TYPE) { return "G726PayloadType"; }
        else if (eParam == etConfigParameter.eCONFIG_MEDIA_ENCRYPTION_PARAMETERS) { return "MediaEncryptionParameters"; }
        else if (eParam == etConfigParameter.eCONFIG_ALLOWABLE_SOURCE_IP_ADDRESSES_FOR_SNMP_QUERIES) { return "AllowableSourceIpAddressesForSnmpQueries"; }
        else if (eParam == etConfigParameter.eCONFIG_SNMP_COMMUNITY_NAME_STRING) { return "SnmpCommunityNameString"; }
        else if (eParam == etConfigParameter.eCONFIG_MY_CERT_WAIT) { return "MyCertWait"; }
        else if (eParam == etConfigParameter.eCONFIG_MY_CERT_RENEW) { return "MyCertRenew"; }
        else if (eParam == etConfigParameter.eCONFIG_TRUST_CERTS) { return "TrustCerts"; }
        else if (eParam == etConfigParameter.eCONFIG_TRUST_LIST) { return "TrustList"; }
        else if (eParam == etConfigParameter.eCONFIG_NV_TRUST_CERTS) { return "NvTrustCerts"; }
        else if (eParam == etConfigParameter.eCONFIG_MY_CERT_URL) { return "MyCertURL"; }
        else if (eParam == etConfigParameter.eCONFIG_MY_CERT_CN) { return "MyCertCN"; }
        else if (eParam == etConfigParameter.eCONFIG_MY_CERT_DN) { return "MyCertDN"; }
        else if (eParam == etConfigParameter.eCONFIG_MY_CERT_KEY_LEN) { return "MyCertKeyLen"; }
        else if (eParam == etConfigParameter.eCONFIG_MY_CERT_CA_IDENTIFIER) { return "MyCertCAIdentifier"; }
        else if (eParam == etConfigParameter.eCONFIG_HTTP_PROXY) { return "HttpProxy"; }
        else if (eParam == etConfigParameter.eCONFIG_HTTP_EXCEPTION_DOMAINS) { return "HttpExceptionDomains"; }
        else if (eParam == etConfigParameter.eCONFIG_MAX_TRUST_CERTS) { return "MaxTrustCerts"; }
        else if (eParam == etConfigParameter.eCONFIG_FILE_SERVER_TLS_IDENTIFICATION_REQUIRED) { return "FileServerTlsIdentificationRequired"; }
        else if (eParam == etConfigParameter.eCONFIG_LLDP_ENABLED) { return "LLDPEnabled"; }
        else if (eParam == etConfigParameter.eCONFIG_CURRENT_AUDIO_CODEC_RECEIVE) { return "CurrentAudioCodecReceive"; }
        else if (eParam == etConfigParameter.eCONFIG_CURRENT_AUDIO_CODEC_TRANSMIT) { return "CurrentAudioCodecTransmit"; }
        else if (eParam == etConfigParameter.eCONFIG_FAR_END_AUDIO_IP_ADDRESS) { return "FarEndAudioIpAddress"; }
        else if (eParam == etConfigParameter.eCONFIG_FAR_END_AUDIO_PORT) { return "FarEndAudioPort"; }
        else if (eParam == etConfigParameter.eCONFIG_OWN_AUDIO_PORT) { return "OwnAudioPort"; }
        else if (eParam == etConfigParameter.eCONFIG_CURRENT_PACKETIZATION_DELAY) { return "CurrentPacketizationDelay"; }
        else if (eParam == etConfigParameter.eCONFIG_CURRENT_NETWORK_JITTER_DELAY) { return "CurrentNetworkJitterDelay"; }
        else if (eParam == etConfigParameter.eCONFIG_RTP_PORT_LOW) { return "RtpPortLow"; }
        else if (eParam == etConfigParameter.eCONFIG_RTP_PORT_RANGE) { return "RtpPortRange"; }
        else if (eParam == etConfigParameter.eCONFIG_SIG_PORT_LOW) { return "SigPortLow"; }
        else if (eParam == etConfigParameter.eCONFIG_SIG_PORT_RANGE) { return "SigPortRange"; }
        else if (eParam == etConfigParameter.eCONFIG_DEBUG_ENABLED) { return "DebugEnabled"; }
        else if (eParam == etConfigParameter.eCONFIG_SYS_LOG_ENABLED) { return "SysLogEnabled"; }
        else if (eParam == etConfigParameter.eCONFIG_SYS_LOG_LEVEL) { return "SysLogLevel"; }
        else if (eParam == etConfigParameter.eCONFIG_LOCAL_LOG_LEVEL) { return "LocalLogLevel"; }
        else if (eParam == etConfigParameter.eCONFIG_LOG_CATEGORY_LIST) { return "LogCategoryList"; }
        else if (eParam == etConfigParameter.eCONFIG_REMOTE_LOG_ENABLED) { return "RemoteLogEnabled"; }
        else if (eParam == etConfigParameter.eCONFIG_ENABLE_MASTER_CONTROL_VOLUME_UPDATE) { return "EnableMasterControlVolumeUpdate"; }
        else if (eParam == etConfigParameter.eCONFIG_APPLICATION_DOWNLOAD_STATUS) { return "ApplicationDownloadStatus"; }
        else if (eParam == etConfigParameter.eCONFIG_UPGRADE_FILE_EXECUTION_STATUS) { return "UpgradeFileExecutionStatus"; }
        else if (eParam == etConfigParameter.eCONFIG_RESTART_COUNTER) { return "RestartCounter"; }
        else if (eParam == etConfigParameter.eCONFIG_RESOURCE_MEMORY_LIMIT) { return "ResourceMemoryLimit"; }
        else if (eParam == etConfigParameter.eCONFIG_ETHERNET1_INTERFACE_CURRENT_OPERATIONAL_MODE) { return "Ethernet1InterfaceCurrentOperationalMode"; }
        else if (eParam == etConfigParameter.eCONFIG_ETHERNET2_INTERFACE_CURRENT_OPERATIONAL_MODE) { return "Ethernet2InterfaceCurrentOperationalMode"; }
        else if (eParam == etConfigParameter.eCONFIG_LAST_LOGIN_STATUS) { return "LastLoginStatus"; }
        else if (eParam == etConfigParameter.eCONFIG_VISITING_USER_PRIMARY_PHONE) { return "VisitingUserPrimaryPhone"; }
        else if (eParam == etConfigParameter.eCONFIG_SUPPORT_GIGABIT) { return "SupportGigabit"; }
        else if (eParam == etConfigParameter.eCONFIG_SIP_USER_ACCOUNT) { return "SipUserAccount"; }
        else if (eParam == etConfigParameter.eCONFIG_SIP_USER_ID) { return "SipUserId"; }
        else if (eParam == etConfigParameter.eCONFIG_ENABLE_SIP_USER_ID) { return "EnableSipUserId"; }
        else if (eParam == etConfigParameter.eCONFIG_SIP_USER_PASSWORD) { return "SipUserPassword"; }
        else if (eParam == etConfigParameter.eCONFIG_ADMIN_USER_PASSWORD) { return "AdminUserPassword"; }
        else if (eParam == etConfigParameter.eCONFIG_PREV_SIP_USER_ACCOUNT) { return "PrevSipUserAccount"; }
        else if (eParam == etConfigParameter.eCONFIG_CALL_HISTORY_ACTIVATED) { return "CallHistoryActivated"; }
        else if (eParam == etConfigParameter.eCONFIG_CALL_HISTORY_LOGGING_BRIDGED_CALLS) { return "CallHistoryLoggingBridgedCalls"; }
        else if (eParam == etConfigParameter.eCONFIG_CALL_HISTORY_MAX_ENTRIES) { return "CallHistoryMaxEntries"; }
        else if (eParam == etConfigParameter.eCONFIG_CALL_HISTORY_PERSISTENT) { return "CallHistoryPersistent"; }
        else if (eParam == etConfigParameter.eCONFIG_MAX_CONTACTS_ENTRIES) { return "MaxContactsEntries"; }
        else if (eParam == etConfigParameter.eCONFIG_ENABLE_MULTIPLE_CONTACT_WARNING) { return "EnableMultipleContactWarning"; }
        else if (eParam == etConfigParameter.eCONFIG_ENABLE_SERVER_BASED_PRESENCE) { return "EnableServerBasedPresence"; }
        else if (eParam == etConfigParameter.eCONFIG_PRESENCE_LIST_REQUEST_URI_FORMAT) { return "PresenceListRequestURIFormat"; }
        else if (eParam == etConfigParameter.eCONFIG_PERIODIC_PRESENCE_LIST_TIMEOUT) { return "PeriodicPresenceListTimeout"; }
        else if (eParam == etConfigParameter.eCONFIG_ENABLE_AUTOMATIC_ON_THE_PHONE_PRESENCE) { return "EnableAutomaticOnThePhonePresence"; }
        else if (eParam == etConfigParameter.eCONFIG_ENABLE_AUTOMATIC_IDLE_PRESENCE) { return "EnableAutomaticIdlePresence"; }
        else if (eParam == etConfigParameter.eCONFIG_LOCAL_PRESENCE_UPDATE_DELAY_TIMER) { return "LocalPresenceUpdateDelayTimer"; }
        else if (eParam == etConfigParameter.eCONFIG_OFFLINE_USER_PERIODIC_QUERY_TIMER) { return "OfflineUserPeriodicQueryTimer"; }
        else if (eParam == etConfigParameter.eCONFIG_OFFLINE_USERS_TO_POLL_LIMIT) { return "OfflineUsersToPollLimit"; }
        else if (eParam == etConfigParameter.eCONFIG_WAIT_FOR_IM_RESPONSE_TIME_INTERVAL) { return "WaitForIMResponseTimeInterval"; }
        else if (eParam == etConfigParameter.eCONFIG_USE_EXCHANGE_CONTACTS) { return "UseExchangeContacts"; }
        else if (eParam == etConfigParameter.eCONFIG_USE_EXCHANGE_CALENDAR) { return "UseExchangeCalendar"; }
        else if (eParam == etConfigParameter.eCONFIG_EXCHANGE_USER_DOMAIN) { return "ExchangeUserDomain"; }
        else if (eParam == etConfigParameter.eCONFIG_EXCHANGE_USER_ACCOUNT) { return "ExchangeUserAccount"; }
        else if (eParam == etConfigParameter.eCONFIG_EXCHANGE_USER_PASSWORD) { return "ExchangeUserPassword"; }
        else if (eParam == etConfigParameter.eCONFIG_MESSAGING_APP_PHONE_NUMBER) { return "MessagingAppPhoneNumber"; }
        else if (eParam == etConfigParameter.eCONFIG_MODULAR_MESSAGING_USER_ACCOUNT) { return "ModularMessagingUserAccount"; }
        else if (eParam == etConfigParameter.eCONFIG_MODULAR_MESSAGING_USER_PASSWORD) { return "ModularMessagingUserPassword"; }
        else if (eParam == etConfigParameter.eCONFIG_MESSAGE_WAITING_EXTENSION) { return "MessageWaitingExtension"; }
        else if (eParam == etConfigParameter.eCONFIG_WML_BROWSER_PROXY_EXCEPTION_DOMAINS) { return "WmlBrowserProxyExceptionDomains"; }
        else if (eParam == etConfigParameter.eCONFIG_WML_BROWSER_HOME_PAGE) { return "WmlBrowserHomePage"; }
        else if (eParam == etConfigParameter.eCONFIG_WML_BROWSER_IDLE_TIME) { return "WmlBrowserIdleTime"; }
        else if (eParam == etConfigParameter.eCONFIG_WML_BROWSER_IDLE_URI) { return "WmlBrowserIdleUri"; }
        else if (eParam == etConfigParameter.eCONFIG_WML_BROWSER_PROXY_PORT) { return "WmlBrowserProxyPort"; }
        else if (eParam == etConfigParameter.eCONFIG_WML_BROWSER_PROXY_SERVER) { return "WmlBrowserProxyServer"; }
        else if (eParam == etConfigParameter.eCONFIG_GALDEVIA_MENU_ADMINISTRATION_URI) { return "GaldeviaMenuAdministrationUri"; }
        else if (eParam == etConfigParameter.eCONFIG_WML_REALM) { return "WmlRealm"; }
        else if (eParam == etConfigParameter.eCONFIG_WML_USER_ID) { return "WmlUserId"; }
        else if (eParam == etConfigParameter.eCONFIG_WML_PASSWORD) { return "WmlPassword"; }
        else if (eParam == etConfigParameter.eCONFIG_USER_ENABLE_VIDEO) { return "UserEnableVideo"; }
        else if (eParam == etConfigParameter.eCONFIG_VIDEO_LICENSED) { return "VideoLicensed"; }
        else if (eParam == etConfigParameter.eCONFIG_ENABLE_VIDEO_LICENSE_OVERRIDE) { return "EnableVideoLicenseOverride"; }
        else if (eParam == etConfigParameter.eCONFIG_ENABLE_TEST_AUDIO_ADAPTER) { return "EnableTestAudioAdapter"; }
        else if (eParam == etConfigParameter.eCONFIG_JITTER_BUFFER_TYPE) { return "JitterBufferType"; }
        else if (eParam == etConfigParameter.eCONFIG_JITTER_BUFFER_PLAYOUT_DELAY) { return "JitterBufferPlayoutDelay"; }
        else if (eParam == etConfigParameter.eCONFIG_JITTER_BUFFER_LOW_WATER_MARK) { return "JitterBufferLowWaterMark"; }
        else if (eParam == etConfigParameter.eCONFIG_RECEIVE_GAIN) { return "ReceiveGain"; }
        else if (eParam == etConfigParameter.eCONFIG_TRANSMIT_GAIN) { return "TransmitGain"; }
        else if (eParam == etConfigParameter.eCONFIG_ENABLE_FULL_DUPLEX) { return "EnableFullDuplex"; }
        else if (eParam == etConfigParameter.eCONFIG_ENABLE_ECHO_CANCELLATION) { return "EnableEchoCancellation"; }
        else if (eParam == etConfigParameter.eCONFIG_ENABLE_COMFORT_NOISE) { return "EnableComfortNoise"; }
        else if (eParam == etConfigParameter.eCONFIG_LOGIN_MODE) { return "LoginMode"; }
        else if (eParam == etConfigParameter.eCONFIG_TELECOMMUTE_NUMBER) { return "TelecommuteNumber"; }
        else if (eParam == etConfigParameter.eCONFIG_REMOTE_SC_USER_ID) { return "RemoteSCUserID"; }
        else if (eParam == etConfigParameter.eCONFIG_LANGUAGE_FONT) { return "LanguageFont"; }
        else if (eParam == etConfigParameter.eCONFIG_DIAL_PLAN_MAX_CITY_CODE_DIGITS) { return "DialPlanMaxCityCodeDigits"; }
        else if (eParam == etConfigParameter.eCONFIG_DIAL_PLAN_MIN_PHONE_NUMBER_DIGITS) { return "DialPlanMinPhoneNumberDigits"; }
        else if (eParam == etConfigParameter.eCONFIG_DIAL_PLAN_MAX_PHONE_NUMBER_DIGITS) { return "DialPlanMaxPhoneNumberDigits"; }
        else if (eParam == etConfigParameter.eCONFIG_DIAL_PLAN_AREA_CODE) { return "DialPlanAreaCode"; }
        else if (eParam == etConfigParameter.eCONFIG_DIAL_PLAN_NATIONAL_PHONE_NUMB_LENGTH_LIST) { return "DialPlanNationalPhoneNumbLengthList"; }
        else if (eParam == etConfigParameter.eCONFIG_DIAL_PLAN_LOCAL_CALL_PREFIX) { return "DialPlanLocalCallPrefix"; }
        else if (eParam == etConfigParameter.eCONFIG_DIAL_PLAN_EXTENSION_LENGTH_LIST) { return "DialPlanExtensionLengthList"; }
        else if (eParam == etConfigParameter.eCONFIG_CONFIRM_DIAL_STRING_ENABLED) { return "ConfirmDialStringEnabled"; }
        else if (eParam == etConfigParameter.eCONFIG_SESSION_MAX_BIT_RATE) { return "SessionMaxBitRate"; }
        else if (eParam == etConfigParameter.eCONFIG_USER_SESSION_MAX_BIT_RATE) { return "UserSessionMaxBitRate"; }
        else if (eParam == etConfigParameter.eCONFIG_MEDIA_MAX_BIT_RATE_AUDIO) { return "MediaMaxBitRateAudio"; }
        else if (eParam == etConfigParameter.eCONFIG_MEDIA_MAX_BIT_RATE_VIDEO) { return "MediaMaxBitRateVideo"; }
        else if (eParam == etConfigParameter.eCONFIG_BLOCK_EMERGENCY_CALL) { return "BlockEmergencyCall"; }
        else if (eParam == etConfigParameter.eCONFIG_USE_OWN_EXT_FOR_EMERGENCY_CALL) { return "UseOwnExtForEmergencyCall"; }
        else if (eParam == etConfigParameter.eCONFIG_EMERGENCY_PHONE_NUMBER) { return "EmergencyPhoneNumber"; }
        else if (eParam == etConfigParameter.eCONFIG_NETWORK_REGION) { return "NetworkRegion"; }
        else if (eParam == etConfigParameter.eCONFIG_ALTERNATE_GK_ADDRESS_LIST) { return "AlternateGKAddressList"; }
        else if (eParam == etConfigParameter.eCONFIG_ENABLE_H323_PROTOCOL_LOG) { return "EnableH323ProtocolLog"; }
        else if (eParam == etConfigParameter.eCONFIG_H323_DIAL_COMPLETE_TIMEOUT) { return "H323DialCompleteTimeout"; }
        else if (eParam == etConfigParameter.eCONFIG_H323_CALL_END_WAIT_TIMEOUT) { return "H323CallEndWaitTimeout"; }
        else if (eParam == etConfigParameter.eCONFIG_H323_NEW_CALL_WAIT_TIMEOUT) { return "H323NewCallWaitTimeout"; }
        else if (eParam == etConfigParameter.eCONFIG_H323_HOLD_CALL_WAIT_TIMEOUT) { return "H323HoldCallWaitTimeout"; }
        else if (eParam == etConfigParameter.eCONFIG_H323_ACTIVATE_CALL_WAIT_TIMEOUT) { return "H323ActivateCallWaitTimeout"; }
        else if (eParam == etConfigParameter.eCONFIG_H323_CONF_MERGE_WAIT_TIMEOUT) { return "H323ConfMergeWaitTimeout"; }
        else if (eParam == etConfigParameter.eCONFIG_H323_COMPLETE_TRANSFER_TIMEOUT) { return "H323CompleteTransferTimeout"; }
        else if (eParam == etConfigParameter.eCONFIG_OVERRIDE_LOCAL_IP_ADDRESS) { return "OverrideLocalIPAddress"; }
        else if (eParam == etConfigParameter.eCONFIG_ENABLE_SIGNAL_CHANNEL_ENCRYPTION) { return "EnableSignalChannelEncryption"; }
        else if (eParam == etConfigParameter.eCONFIG_ENABLE_PELRINEX_PORTAL) { return "EnablePelriNexPortal"; }
        else if (eParam == etConfigParameter.eCONFIG_USER_ENABLE_PELRINEX_PORTAL) { return "UserEnablePelriNexPortal"; }
        else if (eParam == etConfigParameter.eCONFIG_PELRINEX_PORTAL_USER_NAME) { return "PelriNexPortalUserName"; }
        else if (eParam == etConfigParameter.eCONFIG_PELRINEX_PORTAL_PASSWORD) { return "PelriNexPortalPassword"; }
        else if (eParam == etConfigParameter.eCONFIG_PELRINEX_PORTAL_LANGUAGE) { return "PelriNexPortalLanguage"; }
        else if (eParam == etConfigParameter.eCONFIG_PELRINEX_PORTAL_URL) { return "PelriNexPortalURL"; }
        else if (eParam == etConfigParameter.eCONFIG_PERIODIC_PRESENCE_PUBLISH_TIMEOUT) { return "PeriodicPresencePublishTimeout"; }
        else if (eParam == etConfigParameter.eCONFIG_USER_OVERRIDE_INTEFACE) { return "UserOverrideInteface"; }
        else if (eParam == etConfigParameter.eCONFIG_USER_OVERRIDE_PORTS) { return "UserOverridePorts"; }
        else if (eParam == etConfigParameter.eCONFIG_USER_OVERRIDE_PORT_LOW) { return "UserOverridePortLow"; }
        else if (eParam == etConfigParameter.eCONFIG_USER_OVERRIDE_PORT_RANGE) { return "UserOverridePortRange"; }
        else if (eParam == etConfigParameter.eCONFIG_VIDEO_ENABLE_QOS) { return "VideoEnableQOS"; }
        else if (eParam == etConfigParameter.eCONFIG_LAYER2_PRIORITY_FOR_VIDEO) { return "Layer2PriorityForVideo"; }
        else if (eParam == etConfigParameter.eCONFIG_DSCP_FOR_VIDEO) { return "DscpForVideo"; }
        else if (eParam == etConfigParameter.eCONFIG_VIDEO_RTP_PORT_LOW) { return "VideoRtpPortLow"; }
        else if (eParam == etConfigParameter.eCONFIG_VIDEO_RTP_PORT_RANGE) { return "VideoRtpPortRange"; }
        else if (eParam == etConfigParameter.eCONFIG_VIDEO_ENABLE_DYNAMIC_BW) { return "VideoEnableDynamicBW"; }
        else if (eParam == etConfigParameter.eCONFIG_VIDEO_CPU_PRIORITY) { return "VideoCPUPriority"; }
        else if (eParam == etConfigParameter.eCONFIG_VIDEO_AUTO_START) { return "VideoAutoStart"; }
        else if (eParam == etConfigParameter.eCONFIG_VIDEO_POWER_FREQUENCY) { return "VideoPowerFrequency"; }
        else if (eParam == etConfigParameter.eCONFIG_VIDEO_ENABLE_FLICKER_REDUCTION) { return "VideoEnableFlickerReduction"; }
        else if (eParam == etConfigParameter.eCONFIG_VIDEO_PIP_LOCATION) { return "VideoPIPLocation"; }
        else if (eParam == etConfigParameter.eCONFIG_VIDEO_PIP_WINDOW_SIZE) { return "VideoPIPWindowSize"; }
        else if (eParam == etConfigParameter.eCONFIG_VIDEO_PIP_MOBILITY) { return "VideoPIPMobility"; }
        else if (eParam == etConfigParameter.eCONFIG_VIDEO_PIP_VISIBILITY) { return "VideoPIPVisibility"; }
        else if (eParam == etConfigParameter.eCONFIG_VIDEO_AUTO_FULL_SCREEN) { return "VideoAutoFullScreen"; }
        else if (eParam == etConfigParameter.eCONFIG_ENABLE_H264_FORMAT) { return "EnableH264Format"; }
        else if (eParam == etConfigParameter.eCONFIG_ENABLE_H2631998_FORMAT) { return "EnableH2631998Format"; }
        else if (eParam == etConfigParameter.eCONFIG_ENABLE_H263_FORMAT) { return "EnableH263Format"; }
        else if (eParam == etConfigParameter.eCONFIG_ENABLE_H261_FORMAT) { return "EnableH261Format"; }
        else if (eParam == etConfigParameter.eCONFIG_ENABLE_H264) { return "EnableH264"; }
        else if (eParam == etConfigParameter.eCONFIG_ENABLE_H2631998) { return "EnableH2631998"; }
        else if (eParam == etConfigParameter.eCONFIG_ENABLE_H263) { return "EnableH263"; }
        else if (eParam == etConfigParameter.eCONFIG_ENABLE_H261) { return "EnableH261"; }
        else if (eParam == etConfigParameter.eCONFIG_VIDEO_PERFORMANCE_MODE) { return "VideoPerformanceMode"; }
        else if (eParam == etConfigParameter.eCONFIG_H264_DYNAMIC_PAYLOAD) { return "H264DynamicPayload"; }
        else if (eParam == etConfigParameter.eCONFIG_H2631998_DYNAMIC_PAYLOAD) { return "H2631998DynamicPayload"; }
        else if (eParam == etConfigParameter.eCONFIG_FORCE_LOCAL_PAYLOAD) { return "ForceLocalPayload"; }
        else if (eParam == etConfigParameter.eCONFIG_VIDEO_OPTIMIZE_RX_CAPABILITIES) { return "VideoOptimizeRxCapabilities"; }
        else if (eParam == etConfigParameter.eCONFIG_VIDEO_OPTIMIZE_CONF_PARTICIPANT_MODE) { return "VideoOptimizeConfParticipantMode"; }
        else if (eParam == etConfigParameter.eCONFIG_VIDEO_MAX_FRAME_RATE) { return "VideoMaxFrameRate"; }
        else if (eParam == etConfigParameter.eCONFIG_ENABLE_LENOVO) { return "EnableLenovo"; }
        else if (eParam == etConfigParameter.eCONFIG_USER_ENABLE_LENOVO) { return "UserEnableLenovo"; }
        else if (eParam == etConfigParameter.eCONFIG_THINKLIGHT_ENABLED) { return "ThinklightEnabled"; }
        else if (eParam == etConfigParameter.eCONFIG_BIOMETRIC_ENABLED) { return "BiometricEnabled"; }
        else if (eParam == etConfigParameter.eCONFIG_LENOVO_THINKLIGHT_AVAILABLE) { return "LenovoThinklightAvailable"; }
        else if (eParam == etConfigParameter.eCONFIG_ENABLE_WEB_DIAL_IE) { return "EnableWebDialIE"; }
        else if (eParam == etConfigParameter.eCONFIG_USER_ENABLE_WEB_DIAL_IE) { return "UserEnableWebDialIE"; }
        else if (eParam == etConfigParameter.eCONFIG_ENABLE_WEB_DIAL_FIREFOX) { return "EnableWebDialFirefox"; }
        else if (eParam == etConfigParameter.eCONFIG_USER_ENABLE_WEB_DIAL_FIREFOX) { return "UserEnableWebDialFirefox"; }
        else if (eParam == etConfigParameter.eCONFIG_C2_D_ENABLED) { return "C2DEnabled"; }
        else if (eParam == etConfigParameter.eCONFIG_MICROSOFT_OUTLOOK_CONTACTS) { return "MicrosoftOutlookContacts"; }
        else if (eParam == etConfigParameter.eCONFIG_LOTUS_NOTES_CONTACTS) { return "LotusNotesContacts"; }
        else if (eParam == etConfigParameter.eCONFIG_GALDEVIA_SEARCH_DIRECTORY) { return "GaldeviaSearchDirectory"; }
        else
            return null;
    }
}
