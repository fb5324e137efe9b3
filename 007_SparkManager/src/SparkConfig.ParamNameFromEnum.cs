/*
 * Maps each etConfigParameter value to a fixed parameter-name string through one static, stateless
 * switch. Every case returns at once, so case order does not change any result and no case falls
 * through to another. The strings are written out by hand, not computed from the member names, and
 * their casing of acronyms and digits follows no single rule. Any value without a case goes to the
 * default branch and yields null, so callers must check the result before using it.
 */
using System;
using System.Timers;
namespace SparkManager {

public partial class SparkConfig
{
    /// <summary>
    /// Static, so no SparkConfig instance is needed, and the result depends only on eParam. The
    /// return value is always one of the literals below or null; no case throws.
    /// </summary>
    public static String GetParamNameFromParamEnum(SparkConfig.etConfigParameter eParam)
    {
        // C# rejects two case labels with the same constant value, so each enum value maps to at
        // most one string. Renaming an enum member leaves the returned string unchanged, because
        // each literal is separate from the identifier it sits under.
        switch (eParam)
        {
            // Most literals drop the eCONFIG_ prefix and the underscores and join the words in
            // mixed case. For example, eCONFIG_GROUP_ALLOCATION gives GroupAllocation. This is
            // only a habit of the literals; nothing in the code applies it.
            case etConfigParameter.eCONFIG_GROUP_ALLOCATION:
                return "GroupAllocation";

            case etConfigParameter.eCONFIG_SIGNALING_PROTOCOL_ALLOCATION:
                return "SignalingProtocolAllocation";

            // These two settings-file members get unrelated strings. An ordinal string comparison
            // sees SettingsFileSecureDownloadRequired and SettingsFileAcceptSecureDownloadOnly as
            // entirely different names, even though the members sit next to each other.
            case etConfigParameter.eCONFIG_SETTINGS_FILE_SECURE_DOWNLOAD_REQUIRED:
                return "SettingsFileSecureDownloadRequired";

            case etConfigParameter.eCONFIG_SETTINGS_FILE_ACCEPT_SECURE_DOWNLOAD_ONLY:
                return "SettingsFileAcceptSecureDownloadOnly";

            // The joined words keep the member's order, so
            // eCONFIG_PHONE_MODEL_IDENTIFIER_SHORT_CODE becomes PhoneModelIdentifierShortCode and
            // the COMPLETE member becomes PhoneModelIdentifierComplete.
            case etConfigParameter.eCONFIG_PHONE_MODEL_IDENTIFIER_COMPLETE:
                return "PhoneModelIdentifierComplete";

            case etConfigParameter.eCONFIG_PHONE_MODEL_IDENTIFIER_SHORT_CODE:
                return "PhoneModelIdentifierShortCode";

            case etConfigParameter.eCONFIG_PHONE_COM_CODE:
                return "PhoneComCode";

            case etConfigParameter.eCONFIG_PHONE_SERIAL_NUMBER:
                return "PhoneSerialNumber";

            case etConfigParameter.eCONFIG_PRINTED_WIRED_BOARD_COM_CODE:
                return "PrintedWiredBoardComCode";

            case etConfigParameter.eCONFIG_PRINTED_WIRED_BOARD_SERIAL_NUMBER:
                return "PrintedWiredBoardSerialNumber";

            // MAC becomes Mac in OwnMacAddress. Other literals keep their acronyms in capitals,
            // such as OwnIPAddress further down, so the casing is set separately for each literal.
            case etConfigParameter.eCONFIG_OWN_MAC_ADDRESS:
                return "OwnMacAddress";

            // HW is written Hw, giving HwVersion and HwGeneration rather than HWVersion.
            case etConfigParameter.eCONFIG_HW_VERSION:
                return "HwVersion";

            case etConfigParameter.eCONFIG_HW_GENERATION:
                return "HwGeneration";

            // ZERO_DBM becomes ZeroDbm. The literal is the only place where this casing is fixed.
            case etConfigParameter.eCONFIG_AUDIO_ZERO_DBM_MODE:
                return "AudioZeroDbmMode";

            case etConfigParameter.eCONFIG_DEBUG_DEV_TOOLS_ENABLED:
                return "DebugDevToolsEnabled";

            // The words SB and M1 are merged into SBM1, so eCONFIG_SB_M1_SW_VERSION returns
            // SBM1SwVersion. Title-casing each word of the member name would instead give
            // SbM1SwVersion.
            case etConfigParameter.eCONFIG_SB_M1_SW_VERSION:
                return "SBM1SwVersion";

            // The same merge applies to modules 2 and 3. SBM2SwVersion and SBM3SwVersion differ
            // from SBM1SwVersion only in the digit.
            case etConfigParameter.eCONFIG_SB_M2_SW_VERSION:
                return "SBM2SwVersion";

            case etConfigParameter.eCONFIG_SB_M3_SW_VERSION:
                return "SBM3SwVersion";

            case etConfigParameter.eCONFIG_PROVIDE_OPTIONS_SCREEN:
                return "ProvideOptionsScreen";

            case etConfigParameter.eCONFIG_PROVIDE_NETWORK_INFO_SCREEN:
                return "ProvideNetworkInfoScreen";

            case etConfigParameter.eCONFIG_PROVIDE_LOGOUT:
                return "ProvideLogout";

            case etConfigParameter.eCONFIG_ENABLE_CALL_LOG:
                return "EnableCallLog";

            case etConfigParameter.eCONFIG_ENABLE_REDIAL:
                return "EnableRedial";

            case etConfigParameter.eCONFIG_ENABLE_REDIAL_LIST:
                return "EnableRedialList";

            case etConfigParameter.eCONFIG_ENABLE_CONTACTS:
                return "EnableContacts";

            case etConfigParameter.eCONFIG_ENABLE_MODIFY_CONTACTS:
                return "EnableModifyContacts";

            case etConfigParameter.eCONFIG_ENABLE_PRESENCE:
                return "EnablePresence";

            // IM stays in capitals in EnableIM. Title-casing each word would give EnableIm.
            case etConfigParameter.eCONFIG_ENABLE_IM:
                return "EnableIM";

            case etConfigParameter.eCONFIG_MODULAR_MESSAGING_ENABLED:
                return "ModularMessagingEnabled";

            // With the underscore, G711 and ALAW are joined with a capital A, giving
            // EnableG711Alaw.
            case etConfigParameter.eCONFIG_ENABLE_G711_ALAW:
                return "EnableG711Alaw";

            // This member has no underscore between G711 and MULAW, and its literal uses
            // lower-case mulaw, so it returns EnableG711mulaw. The member above returns
            // EnableG711Alaw. A case-sensitive lookup must use each spelling exactly.
            case etConfigParameter.eCONFIG_ENABLE_G711MULAW:
                return "EnableG711mulaw";

            // G729, G722 and G726 each map to Enable followed by the codec token, unchanged.
            case etConfigParameter.eCONFIG_ENABLE_G729:
                return "EnableG729";

            case etConfigParameter.eCONFIG_ENABLE_G722:
                return "EnableG722";

            case etConfigParameter.eCONFIG_ENABLE_G726:
                return "EnableG726";

            case etConfigParameter.eCONFIG_ENABLE_VIDEO:
                return "EnableVideo";

            case etConfigParameter.eCONFIG_PROVIDE_EXCHANGE_CALENDAR:
                return "ProvideExchangeCalendar";

            case etConfigParameter.eCONFIG_PROVIDE_EXCHANGE_CONTACTS:
                return "ProvideExchangeContacts";

            case etConfigParameter.eCONFIG_PROVIDE_VIDEO_OPTION:
                return "ProvideVideoOption";

            case etConfigParameter.eCONFIG_SHOW_PHONE_SCREEN_ON_CALL:
                return "ShowPhoneScreenOnCall";

            case etConfigParameter.eCONFIG_SHOW_PHONE_SCREEN_ON_ALERT:
                return "ShowPhoneScreenOnAlert";

            case etConfigParameter.eCONFIG_DISPLAY_CALL_TIMERS:
                return "DisplayCallTimers";

            // Visual alerting, mute alerting and the mute alerting block are three separate
            // members. Each case returns only its own name, and related settings share no branch.
            case etConfigParameter.eCONFIG_USE_VISUAL_ALERTING:
                return "UseVisualAlerting";

            case etConfigParameter.eCONFIG_USE_MUTE_ALERTING:
                return "UseMuteAlerting";

            case etConfigParameter.eCONFIG_MUTE_ALERTING_BLOCK:
                return "MuteAlertingBlock";

            case etConfigParameter.eCONFIG_EFFECT_OF_REDIAL_BUTTON:
                return "EffectOfRedialButton";

            case etConfigParameter.eCONFIG_DEFAULT_AUDIO_PATH:
                return "DefaultAudioPath";

            case etConfigParameter.eCONFIG_AUTO_ANSWER_MODE:
                return "AutoAnswerMode";

            case etConfigParameter.eCONFIG_BACKLIGHT_OFF_TIMER:
                return "BacklightOffTimer";

            case etConfigParameter.eCONFIG_BUTTON_CLICKS_ENABLED:
                return "ButtonClicksEnabled";

            // ERRORTONE is a single word in the member, so the literal is ErrortoneEnabled with a
            // lower-case t, not ErrorToneEnabled.
            case etConfigParameter.eCONFIG_ERRORTONE_ENABLED:
                return "ErrortoneEnabled";

            // Here RING_TONE is two words, giving RingTone with a capital T, unlike Errortone
            // above.
            case etConfigParameter.eCONFIG_PERSONAL_RING_TONE_PATTERN:
                return "PersonalRingTonePattern";

            case etConfigParameter.eCONFIG_CALL_PICKUP_RING_TYPE:
                return "CallPickupRingType";

            case etConfigParameter.eCONFIG_CALL_PICKUP_INDICATION:
                return "CallPickupIndication";

            case etConfigParameter.eCONFIG_HANDSFREE_OPERATIONAL_MODE:
                return "HandsfreeOperationalMode";

            case etConfigParameter.eCONFIG_HEADSET_OPERATIONAL_MODE:
                return "HeadsetOperationalMode";

            case etConfigParameter.eCONFIG_AUDIO_ALERT_MODE:
                return "AudioAlertMode";

            case etConfigParameter.eCONFIG_MAX_SESSION_APPEARANCES:
                return "MaxSessionAppearances";

            case etConfigParameter.eCONFIG_ENABLE_ALPHANUMERIC_DIALING:
                return "EnableAlphanumericDialing";

            case etConfigParameter.eCONFIG_PROVIDE_EDITED_DIALING:
                return "ProvideEditedDialing";

            case etConfigParameter.eCONFIG_CRAFT_PROCEDURE_RESTRICTIONS:
                return "CraftProcedureRestrictions";

            case etConfigParameter.eCONFIG_ENHANCED_LOCAL_DIALING_ENABLED:
                return "EnhancedLocalDialingEnabled";

            case etConfigParameter.eCONFIG_CALL_TYPE_DIGIT_CONVERSION_SUPPORT:
                return "CallTypeDigitConversionSupport";

            // DTMF becomes Dtmf here, but eCONFIG_DTMF_PAYLOAD_TYPE further down returns
            // DTMFPayloadType, so the same token is cased two ways in this table.
            case etConfigParameter.eCONFIG_SEND_DTMF_TYPE:
                return "SendDtmfType";

            case etConfigParameter.eCONFIG_ACTIVATE_AUTO_HOLD:
                return "ActivateAutoHold";

            case etConfigParameter.eCONFIG_ADDITIONAL_FORWARDING_FEATURES:
                return "AdditionalForwardingFeatures";

            // URL stays in capitals in PhoneScreenExtURL. By contrast,
            // eCONFIG_CONFERENCE_SERVER_URI returns ConferenceServerUri in mixed case.
            case etConfigParameter.eCONFIG_PHONE_SCREEN_EXT_URL:
                return "PhoneScreenExtURL";

            case etConfigParameter.eCONFIG_MAX_LOCAL_CONFERENCE_PARTIES:
                return "MaxLocalConferenceParties";

            case etConfigParameter.eCONFIG_CONFERENCE_TYPE:
                return "ConferenceType";

            // Long members are still joined word for word:
            // eCONFIG_SELECT_RINGING_CALL_APPEARANCE_ON_OFF_HOOK gives
            // SelectRingingCallAppearanceOnOffHook, with ON, OFF and HOOK each capitalised.
            case etConfigParameter.eCONFIG_SELECT_RINGING_CALL_APPEARANCE_ON_OFF_HOOK:
                return "SelectRingingCallAppearanceOnOffHook";

            case etConfigParameter.eCONFIG_SELECT_RINGING_BRIDGED_APPEARANCE_ON_OFF_HOOK:
                return "SelectRingingBridgedAppearanceOnOffHook";

            case etConfigParameter.eCONFIG_VISITING_USER_MODE:
                return "VisitingUserMode";

            case etConfigParameter.eCONFIG_QUICK_LOGIN_STATUS:
                return "QuickLoginStatus";

            // The call-forward members come in ADDR/ACTIVE pairs for ALL, BUSY and NO_ANS. The
            // abbreviations stay short, so eCONFIG_CALL_FWD_NO_ANS_ADDR returns CallFwdNoAnsAddr.
            case etConfigParameter.eCONFIG_CALL_FWD_ALL_ADDR:
                return "CallFwdAllAddr";

            case etConfigParameter.eCONFIG_CALL_FWD_ALL_ACTIVE:
                return "CallFwdAllActive";

            case etConfigParameter.eCONFIG_CALL_FWD_BUSY_ADDR:
                return "CallFwdBusyAddr";

            case etConfigParameter.eCONFIG_CALL_FWD_BUSY_ACTIVE:
                return "CallFwdBusyActive";

            case etConfigParameter.eCONFIG_CALL_FWD_NO_ANS_ADDR:
                return "CallFwdNoAnsAddr";

            case etConfigParameter.eCONFIG_CALL_FWD_NO_ANS_ACTIVE:
                return "CallFwdNoAnsActive";

            case etConfigParameter.eCONFIG_INGRESS_DTMF_VOL_LEVEL:
                return "IngressDtmfVolLevel";

            // AGC becomes Agc in these three per-device names, while eCONFIG_AGC_MODE further down
            // returns AGCMode in capitals.
            case etConfigParameter.eCONFIG_AGC_FOR_HANDSET:
                return "AgcForHandset";

            case etConfigParameter.eCONFIG_AGC_FOR_HEADSET:
                return "AgcForHeadset";

            case etConfigParameter.eCONFIG_AGC_FOR_SPEAKER:
                return "AgcForSpeaker";

            case etConfigParameter.eCONFIG_AUDIO_ENVIRONMENT_SELECTION_INDEX:
                return "AudioEnvironmentSelectionIndex";

            // The sidetone names put the device last with no joining word, as in
            // SidetoneSettingsHeadset, while AgcForHeadset above uses For.
            case etConfigParameter.eCONFIG_SIDETONE_SETTINGS_HEADSET:
                return "SidetoneSettingsHeadset";

            case etConfigParameter.eCONFIG_SIDETONE_SETTINGS_HANDSET:
                return "SidetoneSettingsHandset";

            case etConfigParameter.eCONFIG_REDIRECT_TONE:
                return "RedirectTone";

            // SipUserDisplayname has a lower-case n, while the next case returns UserDisplayName
            // with a capital N. The two literals differ in more than the Sip prefix.
            case etConfigParameter.eCONFIG_SIP_USER_DISPLAYNAME:
                return "SipUserDisplayname";

            case etConfigParameter.eCONFIG_USER_DISPLAY_NAME:
                return "UserDisplayName";

            case etConfigParameter.eCONFIG_FAVORITES:
                return "Favorites";

            case etConfigParameter.eCONFIG_PERSONAL_LABELS:
                return "PersonalLabels";

            // CNG becomes Cng, giving CngLabel.
            case etConfigParameter.eCONFIG_CNG_LABEL:
                return "CngLabel";

            case etConfigParameter.eCONFIG_DISPLAY_BRIGHTNESS:
                return "DisplayBrightness";

            // The display and each of the three button modules have their own brightness member.
            // The module digit sits inside the name, so eCONFIG_BUTTON_MODULE2_BRIGHTNESS gives
            // ButtonModule2Brightness.
            case etConfigParameter.eCONFIG_BUTTON_MODULE1_BRIGHTNESS:
                return "ButtonModule1Brightness";

            case etConfigParameter.eCONFIG_BUTTON_MODULE2_BRIGHTNESS:
                return "ButtonModule2Brightness";

            case etConfigParameter.eCONFIG_BUTTON_MODULE3_BRIGHTNESS:
                return "ButtonModule3Brightness";

            case etConfigParameter.eCONFIG_DISPLAY_CONTRAST:
                return "DisplayContrast";

            // The contrast members follow the same pattern as brightness: ButtonModule1Contrast
            // through ButtonModule3Contrast.
            case etConfigParameter.eCONFIG_BUTTON_MODULE1_CONTRAST:
                return "ButtonModule1Contrast";

            case etConfigParameter.eCONFIG_BUTTON_MODULE2_CONTRAST:
                return "ButtonModule2Contrast";

            case etConfigParameter.eCONFIG_BUTTON_MODULE3_CONTRAST:
                return "ButtonModule3Contrast";

            case etConfigParameter.eCONFIG_SKINS:
                return "Skins";

            case etConfigParameter.eCONFIG_CURRENT_SKIN:
                return "CurrentSkin";

            case etConfigParameter.eCONFIG_LOGOS:
                return "Logos";

            case etConfigParameter.eCONFIG_CURRENT_LOGO:
                return "CurrentLogo";

            case etConfigParameter.eCONFIG_CURRENT_CONTENT:
                return "CurrentContent";

            // AST stays in capitals in CraftMenuDisplayASTOption.
            case etConfigParameter.eCONFIG_CRAFT_MENU_DISPLAY_AST_OPTION:
                return "CraftMenuDisplayASTOption";

            // These module numbers are spelled as words, ModuleOneConnect to ModuleThreeConnect,
            // unlike the digits in ButtonModule1Brightness above.
            case etConfigParameter.eCONFIG_MODULE_ONE_CONNECT:
                return "ModuleOneConnect";

            case etConfigParameter.eCONFIG_MODULE_TWO_CONNECT:
                return "ModuleTwoConnect";

            case etConfigParameter.eCONFIG_MODULE_THREE_CONNECT:
                return "ModuleThreeConnect";

            case etConfigParameter.eCONFIG_DISPLAY_NAME_NUMBER:
                return "DisplayNameNumber";

            case etConfigParameter.eCONFIG_SYSTEM_LANGUAGE_FILE:
                return "SystemLanguageFile";

            case etConfigParameter.eCONFIG_USER_PREFERRED_LANGUAGE:
                return "UserPreferredLanguage";

            case etConfigParameter.eCONFIG_LANGUAGE_FILE_IN_USE:
                return "LanguageFileInUse";

            case etConfigParameter.eCONFIG_LANGUAGE_IN_USE:
                return "LanguageInUse";

            // BUILTIN is a single word, giving BuiltinLanguageSelectable with a lower-case i.
            case etConfigParameter.eCONFIG_BUILTIN_LANGUAGE_SELECTABLE:
                return "BuiltinLanguageSelectable";

            case etConfigParameter.eCONFIG_LANGUAGES_RESOURCE_LIST:
                return "LanguagesResourceList";

            case etConfigParameter.eCONFIG_LANGUAGE_FILE_RESOURCE_LIST:
                return "LanguageFileResourceList";

            case etConfigParameter.eCONFIG_COUNTRY:
                return "Country";

            case etConfigParameter.eCONFIG_INPUT_METHOD:
                return "InputMethod";

            case etConfigParameter.eCONFIG_FONT_IN_USE:
                return "FontInUse";

            case etConfigParameter.eCONFIG_MAX_NUMBER_OF_ADDITIONAL_LANGUAGES:
                return "MaxNumberOfAdditionalLanguages";

            case etConfigParameter.eCONFIG_LANGUAGE_DIRECTION:
                return "LanguageDirection";

            case etConfigParameter.eCONFIG_DATE_FORMAT:
                return "DateFormat";

            case etConfigParameter.eCONFIG_TIME_FORMAT:
                return "TimeFormat";

            // GMT becomes Gmt, giving OffsetToGmtTime.
            case etConfigParameter.eCONFIG_OFFSET_TO_GMT_TIME:
                return "OffsetToGmtTime";

            case etConfigParameter.eCONFIG_DAYLIGHT_SAVING_SETTING_MODE:
                return "DaylightSavingSettingMode";

            case etConfigParameter.eCONFIG_DAYLIGHT_SAVING_TIME_OFFSET:
                return "DaylightSavingTimeOffset";

            // Dropping eCONFIG_ and joining DAYLIGHT, SAVING, TIME and START gives
            // DaylightSavingTimeStart, which is what the literal returns. The STOP member gives
            // DaylightSavingTimeStop in the same way.
            case etConfigParameter.eCONFIG_DAYLIGHT_SAVING_TIME_START:
                return "DaylightSavingTimeStart";

            case etConfigParameter.eCONFIG_DAYLIGHT_SAVING_TIME_STOP:
                return "DaylightSavingTimeStop";

            // IP stays in capitals in OwnIPAddress and VirtualIPAddress.
            case etConfigParameter.eCONFIG_OWN_IP_ADDRESS:
                return "OwnIPAddress";

            case etConfigParameter.eCONFIG_VIRTUAL_IP_ADDRESS:
                return "VirtualIPAddress";

            case etConfigParameter.eCONFIG_DEFAULT_GATEWAY_ADDRESS_LIST:
                return "DefaultGatewayAddressList";

            case etConfigParameter.eCONFIG_ROUTER_IN_USE:
                return "RouterInUse";

            case etConfigParameter.eCONFIG_SUBNET_MASK:
                return "SubnetMask";

            // eCONFIG_USE_DHCP returns UseDHCP with DHCP in capitals, while the next three members
            // start with Dhcp in mixed case. The same acronym therefore appears both ways.
            case etConfigParameter.eCONFIG_USE_DHCP:
                return "UseDHCP";

            case etConfigParameter.eCONFIG_DHCP_CHADDR_FIELD_NUMBER:
                return "DhcpChaddrFieldNumber";

            case etConfigParameter.eCONFIG_DHCP_SITE_SPECIFIC_OPTION_NUMBER:
                return "DhcpSiteSpecificOptionNumber";

            case etConfigParameter.eCONFIG_DHCP_LEASE_VIOLATION_FLAG:
                return "DhcpLeaseViolationFlag";

            // ICMP becomes Icmp in both of these names.
            case etConfigParameter.eCONFIG_ICMP_DEST_UNREACHABLE_GENERATION:
                return "IcmpDestUnreachableGeneration";

            case etConfigParameter.eCONFIG_ICMP_REDIRECT_PROCESSING:
                return "IcmpRedirectProcessing";

            // MTU stays in capitals, giving MTUSize.
            case etConfigParameter.eCONFIG_MTU_SIZE:
                return "MTUSize";

            // The words RE and USE are joined into ReUse, so eCONFIG_RE_USE_ROUTERS_LIST returns
            // ReUseRoutersList. The bare eCONFIG_RE_USE member returns just ReUse.
            case etConfigParameter.eCONFIG_RE_USE_IP_ADDRESS:
                return "ReUseIPAddress";

            case etConfigParameter.eCONFIG_RE_USE_SUBNET_MASK:
                return "ReUseSubnetMask";

            case etConfigParameter.eCONFIG_RE_USE_ROUTERS_LIST:
                return "ReUseRoutersList";

            case etConfigParameter.eCONFIG_RE_USE_ROUTER_IN_USE:
                return "ReUseRouterInUse";

            case etConfigParameter.eCONFIG_RE_USE:
                return "ReUse";

            case etConfigParameter.eCONFIG_RE_USE_TIMER:
                return "ReUseTimer";

            case etConfigParameter.eCONFIG_ETHERNET1_INTERFACE_STATUS:
                return "Ethernet1InterfaceStatus";

            case etConfigParameter.eCONFIG_ETHERNET2_INTERFACE_STATUS:
                return "Ethernet2InterfaceStatus";

            // PO and E are rejoined as PoE, giving PoEConservationSupport and PoEConservationMode.
            // Title-casing each word happens to give the same PoE here, but the result comes from
            // the literal, not from any such rule.
            case etConfigParameter.eCONFIG_PO_E_CONSERVATION_SUPPORT:
                return "PoEConservationSupport";

            case etConfigParameter.eCONFIG_PO_E_CONSERVATION_MODE:
                return "PoEConservationMode";

            // Layer2PriorityForSignalling is spelled with two l's, while DscpForSignaling and
            // SignalingProtocolAllocation use one. Each literal is returned exactly as written.
            case etConfigParameter.eCONFIG_LAYER2_PRIORITY_FOR_AUDIO:
                return "Layer2PriorityForAudio";

            case etConfigParameter.eCONFIG_LAYER2_PRIORITY_FOR_SIGNALLING:
                return "Layer2PriorityForSignalling";

            // DSCP becomes Dscp in both DSCP names.
            case etConfigParameter.eCONFIG_DSCP_FOR_AUDIO:
                return "DscpForAudio";

            case etConfigParameter.eCONFIG_DSCP_FOR_SIGNALING:
                return "DscpForSignaling";

            // QOS becomes Qos in Layer2QosMode. By contrast, VideoEnableQOS further down keeps it
            // in capitals.
            case etConfigParameter.eCONFIG_LAYER2_QOS_MODE:
                return "Layer2QosMode";

            // VLAN becomes Vlan in every VLAN name, including the Ethernet2 ones below.
            case etConfigParameter.eCONFIG_VLAN_ID:
                return "VlanId";

            case etConfigParameter.eCONFIG_VLAN_ID_INIT_VALUE:
                return "VlanIdInitValue";

            case etConfigParameter.eCONFIG_VLAN_TEST_TIMER:
                return "VlanTestTimer";

            case etConfigParameter.eCONFIG_ETHERNET2_INTERFACE_VLAN_SEPARATION:
                return "Ethernet2InterfaceVlanSeparation";

            case etConfigParameter.eCONFIG_ETHERNET2_INTERFACE_VLAN_ID:
                return "Ethernet2InterfaceVlanId";

            case etConfigParameter.eCONFIG_ETHERNET2_INTERFACE_PRIORITY:
                return "Ethernet2InterfacePriority";

            // LAYER_QOS with no digit gives LayerQosTaggingStatus, a different string from
            // Layer2QosMode above.
            case etConfigParameter.eCONFIG_LAYER_QOS_TAGGING_STATUS:
                return "LayerQosTaggingStatus";

            case etConfigParameter.eCONFIG_VLAN_ID_IN_USE:
                return "VlanIdInUse";

            case etConfigParameter.eCONFIG_RE_USE_LAYER_QOS_TAGGING_STATUS:
                return "ReUseLayerQosTaggingStatus";

            case etConfigParameter.eCONFIG_VLAN_LIST:
                return "VlanList";

            // DOT1X is joined as Dot1x.
            case etConfigParameter.eCONFIG_DOT1X_STATUS:
                return "Dot1xStatus";

            case etConfigParameter.eCONFIG_DOT1X_MODE:
                return "Dot1xMode";

            case etConfigParameter.eCONFIG_DOT1X_IDENTIFIER:
                return "Dot1xIdentifier";

            // This is a parameter name only. The method returns names, never the value stored
            // under them.
            case etConfigParameter.eCONFIG_DOT1X_PASSWORD:
                return "Dot1xPassword";

            // EAP stays in capitals in Dot1xEAPMethods.
            case etConfigParameter.eCONFIG_DOT1X_EAP_METHODS:
                return "Dot1xEAPMethods";

            case etConfigParameter.eCONFIG_APPLICATION_NAME_TO_EXECUTE:
                return "ApplicationNameToExecute";

            case etConfigParameter.eCONFIG_APPLICATION_NAME_IN_USE:
                return "ApplicationNameInUse";

            case etConfigParameter.eCONFIG_BACKUP_SOFTWARE_NAME:
                return "BackupSoftwareName";

            case etConfigParameter.eCONFIG_UPGRADE_FILE_NAME:
                return "UpgradeFileName";

            // DNS becomes Dns in all three DNS names.
            case etConfigParameter.eCONFIG_DNS_SERVER_LIST:
                return "DnsServerList";

            case etConfigParameter.eCONFIG_DNS_SERVER_IN_USE:
                return "DnsServerInUse";

            case etConfigParameter.eCONFIG_DNS_DOMAIN:
                return "DnsDomain";

            // PPM becomes Ppm, giving EnablePpmSipProxy.
            case etConfigParameter.eCONFIG_ENABLE_PPM_SIP_PROXY:
                return "EnablePpmSipProxy";

            // HTTP and TLS become Http and Tls. Each has a list name and an in-use name.
            case etConfigParameter.eCONFIG_FILE_SERVER_HTTP_DOWNLOAD_LIST:
                return "FileServerHttpDownloadList";

            case etConfigParameter.eCONFIG_FILE_SERVER_HTTP_DOWNLOAD_IN_USE:
                return "FileServerHttpDownloadInUse";

            case etConfigParameter.eCONFIG_FILE_SERVER_TLS_DOWNLOAD_LIST:
                return "FileServerTlsDownloadList";

            case etConfigParameter.eCONFIG_FILE_SERVER_TLS_DOWNLOAD_IN_USE:
                return "FileServerTlsDownloadInUse";

            // The directory and port names also use Http and Tls, so eCONFIG_PORT_FOR_TLS_DOWNLOAD
            // returns PortForTlsDownload.
            case etConfigParameter.eCONFIG_DIRECTORY_FOR_HTTP_DOWNLOAD:
                return "DirectoryForHttpDownload";

            case etConfigParameter.eCONFIG_DIRECTORY_FOR_TLS_DOWNLOAD:
                return "DirectoryForTlsDownload";

            case etConfigParameter.eCONFIG_PORT_FOR_HTTP_DOWNLOAD:
                return "PortForHttpDownload";

            case etConfigParameter.eCONFIG_PORT_FOR_TLS_DOWNLOAD:
                return "PortForTlsDownload";

            case etConfigParameter.eCONFIG_CONFIGURATION_SERVER_LIST:
                return "ConfigurationServerList";

            case etConfigParameter.eCONFIG_CONFIGURATION_SERVER_IN_USE:
                return "ConfigurationServerInUse";

            // SIP becomes Sip in most of the SIP names, and REG in eCONFIG_SIP_REG_PROXY_POLICY
            // becomes Reg.
            case etConfigParameter.eCONFIG_SIP_REGISTRAR_LIST:
                return "SipRegistrarList";

            case etConfigParameter.eCONFIG_SIP_REG_PROXY_POLICY:
                return "SipRegProxyPolicy";

            case etConfigParameter.eCONFIG_SIP_REGISTRAR_IN_USE:
                return "SipRegistrarInUse";

            case etConfigParameter.eCONFIG_SIP_PROXY_SERVER_LIST:
                return "SipProxyServerList";

            case etConfigParameter.eCONFIG_SIP_CONTROLLER_LIST:
                return "SipControllerList";

            case etConfigParameter.eCONFIG_PERM_SIP_CONTROLLER_LIST:
                return "PermSipControllerList";

            case etConfigParameter.eCONFIG_SIP_PROXY_SERVER_IN_USE:
                return "SipProxyServerInUse";

            case etConfigParameter.eCONFIG_SIP_PROXY_SERVER_VERSION:
                return "SipProxyServerVersion";

            case etConfigParameter.eCONFIG_SIP_DOMAIN:
                return "SipDomain";

            // The literals follow the member's word order, so DefaultSipPortSecure puts Secure
            // after Port.
            case etConfigParameter.eCONFIG_DEFAULT_SIP_PORT:
                return "DefaultSipPort";

            case etConfigParameter.eCONFIG_DEFAULT_SIP_PORT_SECURE:
                return "DefaultSipPortSecure";

            case etConfigParameter.eCONFIG_PRESENCE_SERVER_LIST:
                return "PresenceServerList";

            case etConfigParameter.eCONFIG_PRESENCE_SERVER_IN_USE:
                return "PresenceServerInUse";

            // IND stays abbreviated as Ind, giving MessageWaitingIndServerList and
            // MessageWaitingIndServerInUse.
            case etConfigParameter.eCONFIG_MESSAGE_WAITING_IND_SERVER_LIST:
                return "MessageWaitingIndServerList";

            case etConfigParameter.eCONFIG_MESSAGE_WAITING_IND_SERVER_IN_USE:
                return "MessageWaitingIndServerInUse";

            case etConfigParameter.eCONFIG_MUSIC_ON_HOLD_SERVER_LIST:
                return "MusicOnHoldServerList";

            case etConfigParameter.eCONFIG_MUSIC_ON_HOLD_SERVER_IN_USE:
                return "MusicOnHoldServerInUse";

            // SNTP becomes Sntp in both server names and in the sync names further down.
            case etConfigParameter.eCONFIG_SNTP_SERVER_LIST:
                return "SntpServerList";

            case etConfigParameter.eCONFIG_SNTP_SERVER_IN_USE:
                return "SntpServerInUse";

            case etConfigParameter.eCONFIG_MODULAR_MESSAGING_SERVER_LIST:
                return "ModularMessagingServerList";

            case etConfigParameter.eCONFIG_MODULAR_MESSAGING_SERVER_IN_USE:
                return "ModularMessagingServerInUse";

            case etConfigParameter.eCONFIG_DEFAULT_MODULAR_MESSAGING_SERVER_PORT:
                return "DefaultModularMessagingServerPort";

            // SYS_LOG is joined as SysLog. The same joining gives SysLogEnabled and SysLogLevel
            // further down.
            case etConfigParameter.eCONFIG_SYS_LOG_SERVER_ADDRESS:
                return "SysLogServerAddress";

            // IP becomes Ip in RtcpMonitoringIpAddress, unlike OwnIPAddress above.
            case etConfigParameter.eCONFIG_RTCP_MONITORING_IP_ADDRESS:
                return "RtcpMonitoringIpAddress";

            case etConfigParameter.eCONFIG_RTCP_MONITORING_PORT_NUMBER:
                return "RtcpMonitoringPortNumber";

            case etConfigParameter.eCONFIG_EXCHANGE_SERVER_LIST:
                return "ExchangeServerList";

            case etConfigParameter.eCONFIG_EXCHANGE_SERVER_IN_USE:
                return "ExchangeServerInUse";

            // CNA becomes Cna in the CNA list, in-use and port names.
            case etConfigParameter.eCONFIG_CNA_SERVER_LIST:
                return "CnaServerList";

            case etConfigParameter.eCONFIG_CNA_SERVER_IN_USE:
                return "CnaServerInUse";

            case etConfigParameter.eCONFIG_CNA_REGISTRATION_PORT:
                return "CnaRegistrationPort";

            // URI becomes Uri here, while PresenceListRequestURIFormat further down keeps it in
            // capitals.
            case etConfigParameter.eCONFIG_CONFERENCE_SERVER_URI:
                return "ConferenceServerUri";

            case etConfigParameter.eCONFIG_CONFERENCE_SERVER_IN_USE:
                return "ConferenceServerInUse";

            case etConfigParameter.eCONFIG_EXTEND_RING_TONE:
                return "ExtendRingTone";

            // TPS stays in capitals, giving TPSAddressList.
            case etConfigParameter.eCONFIG_TPS_ADDRESS_LIST:
                return "TPSAddressList";

            case etConfigParameter.eCONFIG_PUSH_SUBSCRIPTION_LIST:
                return "PushSubscriptionList";

            case etConfigParameter.eCONFIG_PUSH_PORT:
                return "PushPort";

            case etConfigParameter.eCONFIG_PUSH_CAPABILITY:
                return "PushCapability";

            case etConfigParameter.eCONFIG_PROXY_SERVICE_VERSION:
                return "ProxyServiceVersion";

            case etConfigParameter.eCONFIG_PRIMARY_PROXY_ENVIRONMENT:
                return "PrimaryProxyEnvironment";

            case etConfigParameter.eCONFIG_REGISTRATION_WINDOW:
                return "RegistrationWindow";

            // Every dial-plan name starts with DialPlan. NUMB and EXTENS stay as Numb and Extens,
            // so eCONFIG_DIAL_PLAN_INTERNAL_EXTENS_NUMB_LENGTH returns
            // DialPlanInternalExtensNumbLength.
            case etConfigParameter.eCONFIG_DIAL_PLAN_IN_NON_PPM_FORMAT:
                return "DialPlanInNonPpmFormat";

            case etConfigParameter.eCONFIG_DIAL_PLAN_LOCAL_AREA_CODE:
                return "DialPlanLocalAreaCode";

            case etConfigParameter.eCONFIG_DIAL_PLAN_LOCAL_DIAL_AREA_CODE:
                return "DialPlanLocalDialAreaCode";

            case etConfigParameter.eCONFIG_DIAL_PLAN_COUNTRY_CODE:
                return "DialPlanCountryCode";

            case etConfigParameter.eCONFIG_DIAL_PLAN_INTERNAL_EXTENS_NUMB_LENGTH:
                return "DialPlanInternalExtensNumbLength";

            case etConfigParameter.eCONFIG_DIAL_PLAN_INTERNATIONAL_ACCESS_CODE:
                return "DialPlanInternationalAccessCode";

            case etConfigParameter.eCONFIG_DIAL_PLAN_LONG_DISTANCE_ACCESS_CODE:
                return "DialPlanLongDistanceAccessCode";

            case etConfigParameter.eCONFIG_DIAL_PLAN_NATIONAL_PHONE_NUMB_LENGTH:
                return "DialPlanNationalPhoneNumbLength";

            case etConfigParameter.eCONFIG_DIAL_PLAN_OUTSIDE_LINE_ACCESS_CODE:
                return "DialPlanOutsideLineAccessCode";

            case etConfigParameter.eCONFIG_EMERGENCY_NUMBER:
                return "EmergencyNumber";

            // PSTN stays in capitals inside EnableRemovePSTNAccessPrefix.
            case etConfigParameter.eCONFIG_ENABLE_REMOVE_PSTN_ACCESS_PREFIX:
                return "EnableRemovePSTNAccessPrefix";

            case etConfigParameter.eCONFIG_EXTERNAL_APP_INTERFACE_PORT:
                return "ExternalAppInterfacePort";

            case etConfigParameter.eCONFIG_EXTERNAL_APP_INTERFACE_TRANSPORT_TYPE:
                return "ExternalAppInterfaceTransportType";

            case etConfigParameter.eCONFIG_EXTERNAL_APP_INTERFACE_STATUS:
                return "ExternalAppInterfaceStatus";

            case etConfigParameter.eCONFIG_REGISTRATION_TIMER:
                return "RegistrationTimer";

            case etConfigParameter.eCONFIG_RECOVERY_REGISTRATION_TIMER:
                return "RecoveryRegistrationTimer";

            case etConfigParameter.eCONFIG_NO_DIGITS_ENTERED_TIMEOUT_DURATION:
                return "NoDigitsEnteredTimeoutDuration";

            case etConfigParameter.eCONFIG_INTER_DIGIT_DIALING_TIMEOUT_DURATION:
                return "InterDigitDialingTimeoutDuration";

            case etConfigParameter.eCONFIG_LINE_RESERVATION_TIMER:
                return "LineReservationTimer";

            case etConfigParameter.eCONFIG_SCREEN_SAVER_ON_TIMER:
                return "ScreenSaverOnTimer";

            case etConfigParameter.eCONFIG_FAILED_SESSION_REMOVAL_TIMER:
                return "FailedSessionRemovalTimer";

            case etConfigParameter.eCONFIG_VISITING_USER_TIMER:
                return "VisitingUserTimer";

            case etConfigParameter.eCONFIG_RTCP_MONITORING_PERIOD:
                return "RtcpMonitoringPeriod";

            case etConfigParameter.eCONFIG_CONTROLLER_SEARCH_INTERVAL:
                return "ControllerSearchInterval";

            // AST stays in capitals in ASTConfirmationTimer.
            case etConfigParameter.eCONFIG_AST_CONFIRMATION_TIMER:
                return "ASTConfirmationTimer";

            case etConfigParameter.eCONFIG_SIP_MODE:
                return "SipMode";

            case etConfigParameter.eCONFIG_DISCOVER_GALDEVIA_ENVIRONMENT:
                return "DiscoverGaldeviaEnvironment";

            case etConfigParameter.eCONFIG_SUBSCRIBE_SECURITY:
                return "SubscribeSecurity";

            case etConfigParameter.eCONFIG_SIP_SIGNAL_TRANSPORT_TYPE:
                return "SipSignalTransportType";

            case etConfigParameter.eCONFIG_CONFIGURATION_SERVER_SECURE_MODE:
                return "ConfigurationServerSecureMode";

            case etConfigParameter.eCONFIG_SIP_CONFERENCE_CONTINUE:
                return "SipConferenceContinue";

            // These members use the full words Call Forward, giving CallForwardStatus,
            // CallForwardDelay and CallForwardAddress. They are separate members from the CallFwd
            // names above.
            case etConfigParameter.eCONFIG_CALL_FORWARD_STATUS:
                return "CallForwardStatus";

            case etConfigParameter.eCONFIG_CALL_FORWARD_DELAY:
                return "CallForwardDelay";

            case etConfigParameter.eCONFIG_CALL_FORWARD_ADDRESS:
                return "CallForwardAddress";

            case etConfigParameter.eCONFIG_CALL_COVERAGE_ADDRESS:
                return "CallCoverageAddress";

            case etConfigParameter.eCONFIG_CALL_TRANSFER_MODE:
                return "CallTransferMode";

            case etConfigParameter.eCONFIG_PROVIDE_TRANSFER_TYPE:
                return "ProvideTransferType";

            case etConfigParameter.eCONFIG_ENABLE_EARLY_MEDIA:
                return "EnableEarlyMedia";

            case etConfigParameter.eCONFIG_SIGNALING_ADAPTOR:
                return "SignalingAdaptor";

            // ALSIP and UA are joined as AlsipUA, giving UseAlsipUANativeTransportLibrary.
            case etConfigParameter.eCONFIG_USE_ALSIP_UA_NATIVE_TRANSPORT_LIBRARY:
                return "UseAlsipUANativeTransportLibrary";

            // AST stays in capitals in both PeriodicCheckForASTFeatureTimeout and
            // ASTFeatureTimeoutValue.
            case etConfigParameter.eCONFIG_PERIODIC_CHECK_FOR_AST_FEATURE_TIMEOUT:
                return "PeriodicCheckForASTFeatureTimeout";

            case etConfigParameter.eCONFIG_AST_FEATURE_TIMEOUT_VALUE:
                return "ASTFeatureTimeoutValue";

            // SIP is in capitals in SIPHoldUnholdRetryDelay, unlike the Sip prefix used by most
            // other names here.
            case etConfigParameter.eCONFIG_SIP_HOLD_UNHOLD_RETRY_DELAY:
                return "SIPHoldUnholdRetryDelay";

            // RDS stays in capitals in all three retry names.
            case etConfigParameter.eCONFIG_RDS_INITIAL_RETRY_ATTEMPTS:
                return "RDSInitialRetryAttempts";

            case etConfigParameter.eCONFIG_RDS_INITIAL_RETRY_TIME:
                return "RDSInitialRetryTime";

            case etConfigParameter.eCONFIG_RDS_MAX_RETRY_TIME:
                return "RDSMaxRetryTime";

            case etConfigParameter.eCONFIG_INBOUND_SUBSCRIPTION_GRANT_DURATION:
                return "InboundSubscriptionGrantDuration";

            case etConfigParameter.eCONFIG_OUTBOUND_SUBSCRIPTION_REQUEST_DURATION:
                return "OutboundSubscriptionRequestDuration";

            // The MIN and MAX members differ only in that word, giving
            // NetworkRecoveryAttemptMinDelay and NetworkRecoveryAttemptMaxDelay.
            case etConfigParameter.eCONFIG_NETWORK_RECOVERY_ATTEMPT_MIN_DELAY:
                return "NetworkRecoveryAttemptMinDelay";

            case etConfigParameter.eCONFIG_NETWORK_RECOVERY_ATTEMPT_MAX_DELAY:
                return "NetworkRecoveryAttemptMaxDelay";

            case etConfigParameter.eCONFIG_USE_QUAD_ZEROES_FOR_HOLD:
                return "UseQuadZeroesForHold";

            case etConfigParameter.eCONFIG_SERVER_LINE_APPEARANCE_ID_FORMAT:
                return "ServerLineAppearanceIdFormat";

            case etConfigParameter.eCONFIG_SERVER_LINE_OWNER_FORMAT:
                return "ServerLineOwnerFormat";

            case etConfigParameter.eCONFIG_SERVER_LINE_OWNER_DOMAIN_FORMAT:
                return "ServerLineOwnerDomainFormat";

            case etConfigParameter.eCONFIG_WAIT_FOR_UNREGISTRATION_TIMER:
                return "WaitForUnregistrationTimer";

            case etConfigParameter.eCONFIG_WAIT_FOR_REGISTRATION_TIMER:
                return "WaitForRegistrationTimer";

            case etConfigParameter.eCONFIG_FAST_RESPONSE_TIMEOUT:
                return "FastResponseTimeout";

            case etConfigParameter.eCONFIG_FAILBACK_POLICY:
                return "FailbackPolicy";

            case etConfigParameter.eCONFIG_SNTP_SYNC_INTERVAL:
                return "SntpSyncInterval";

            case etConfigParameter.eCONFIG_SNTP_SYNC_RANDOMIZATION_INTERVAL:
                return "SntpSyncRandomizationInterval";

            // TCP becomes Tcp and KEEP_ALIVE is joined as KeepAlive in the three keep-alive names.
            case etConfigParameter.eCONFIG_TCP_KEEP_ALIVE_TIME:
                return "TcpKeepAliveTime";

            case etConfigParameter.eCONFIG_TCP_KEEP_ALIVE_INTERVAL:
                return "TcpKeepAliveInterval";

            case etConfigParameter.eCONFIG_TCP_KEEP_ALIVE_STATUS:
                return "TcpKeepAliveStatus";

            case etConfigParameter.eCONFIG_ENABLE_RTCP:
                return "EnableRtcp";

            case etConfigParameter.eCONFIG_RTCP_FLOWRATE:
                return "RtcpFlowrate";

            // DTMF stays in capitals in DTMFPayloadType, unlike SendDtmfType above.
            case etConfigParameter.eCONFIG_DTMF_PAYLOAD_TYPE:
                return "DTMFPayloadType";

            case etConfigParameter.eCONFIG_G726_PAYLOAD_TYPE:
                return "G726PayloadType";

            // RTP is in capitals in SymmetricRTP, but RtpPortLow and RtpPortRange further down use
            // Rtp.
            case etConfigParameter.eCONFIG_SYMMETRIC_RTP:
                return "SymmetricRTP";

            case etConfigParameter.eCONFIG_MEDIA_ENCRYPTION_PARAMETERS:
                return "MediaEncryptionParameters";

            // SDP_CAP_NEG becomes SdpCapNeg.
            case etConfigParameter.eCONFIG_SDP_CAP_NEG:
                return "SdpCapNeg";

            // SIPS becomes Sips, giving EnforceSipsUri.
            case etConfigParameter.eCONFIG_ENFORCE_SIPS_URI:
                return "EnforceSipsUri";

            // The member splits RFC as RF_C, but the literal rejoins it as RFC3262Support.
            // Title-casing each word of the member would give RfC3262Support instead.
            case etConfigParameter.eCONFIG_RF_C3262_SUPPORT:
                return "RFC3262Support";

            // SNMP becomes Snmp in both SNMP names.
            case etConfigParameter.eCONFIG_ALLOWABLE_SOURCE_IP_ADDRESSES_FOR_SNMP_QUERIES:
                return "AllowableSourceIpAddressesForSnmpQueries";

            case etConfigParameter.eCONFIG_SNMP_COMMUNITY_NAME_STRING:
                return "SnmpCommunityNameString";

            // In the MyCert group, CN, DN, URL and CA stay in capitals (MyCertCN, MyCertDN,
            // MyCertURL, MyCertCAIdentifier), while KEY_LEN becomes KeyLen.
            case etConfigParameter.eCONFIG_MY_CERT_WAIT:
                return "MyCertWait";

            case etConfigParameter.eCONFIG_MY_CERT_RENEW:
                return "MyCertRenew";

            case etConfigParameter.eCONFIG_TRUST_CERTS:
                return "TrustCerts";

            case etConfigParameter.eCONFIG_TRUST_LIST:
                return "TrustList";

            // NV becomes Nv, giving NvTrustCerts. This is a separate member from TrustCerts above.
            case etConfigParameter.eCONFIG_NV_TRUST_CERTS:
                return "NvTrustCerts";

            case etConfigParameter.eCONFIG_MY_CERT_URL:
                return "MyCertURL";

            case etConfigParameter.eCONFIG_MY_CERT_CN:
                return "MyCertCN";

            case etConfigParameter.eCONFIG_MY_CERT_DN:
                return "MyCertDN";

            case etConfigParameter.eCONFIG_MY_CERT_KEY_LEN:
                return "MyCertKeyLen";

            case etConfigParameter.eCONFIG_MY_CERT_CA_IDENTIFIER:
                return "MyCertCAIdentifier";

            case etConfigParameter.eCONFIG_HTTP_PROXY:
                return "HttpProxy";

            case etConfigParameter.eCONFIG_HTTP_EXCEPTION_DOMAINS:
                return "HttpExceptionDomains";

            case etConfigParameter.eCONFIG_MAX_TRUST_CERTS:
                return "MaxTrustCerts";

            case etConfigParameter.eCONFIG_FILE_SERVER_TLS_IDENTIFICATION_REQUIRED:
                return "FileServerTlsIdentificationRequired";

            // LLDP stays in capitals in LLDPEnabled.
            case etConfigParameter.eCONFIG_LLDP_ENABLED:
                return "LLDPEnabled";

            case etConfigParameter.eCONFIG_CURRENT_AUDIO_CODEC_RECEIVE:
                return "CurrentAudioCodecReceive";

            case etConfigParameter.eCONFIG_CURRENT_AUDIO_CODEC_TRANSMIT:
                return "CurrentAudioCodecTransmit";

            case etConfigParameter.eCONFIG_FAR_END_AUDIO_IP_ADDRESS:
                return "FarEndAudioIpAddress";

            case etConfigParameter.eCONFIG_FAR_END_AUDIO_PORT:
                return "FarEndAudioPort";

            case etConfigParameter.eCONFIG_OWN_AUDIO_PORT:
                return "OwnAudioPort";

            case etConfigParameter.eCONFIG_CURRENT_PACKETIZATION_DELAY:
                return "CurrentPacketizationDelay";

            case etConfigParameter.eCONFIG_CURRENT_NETWORK_JITTER_DELAY:
                return "CurrentNetworkJitterDelay";

            // Ports come in low/range pairs: RtpPortLow and RtpPortRange, then SigPortLow and
            // SigPortRange.
            case etConfigParameter.eCONFIG_RTP_PORT_LOW:
                return "RtpPortLow";

            case etConfigParameter.eCONFIG_RTP_PORT_RANGE:
                return "RtpPortRange";

            case etConfigParameter.eCONFIG_SIG_PORT_LOW:
                return "SigPortLow";

            case etConfigParameter.eCONFIG_SIG_PORT_RANGE:
                return "SigPortRange";

            case etConfigParameter.eCONFIG_DEBUG_ENABLED:
                return "DebugEnabled";

            case etConfigParameter.eCONFIG_SYS_LOG_ENABLED:
                return "SysLogEnabled";

            case etConfigParameter.eCONFIG_SYS_LOG_LEVEL:
                return "SysLogLevel";

            case etConfigParameter.eCONFIG_LOCAL_LOG_LEVEL:
                return "LocalLogLevel";

            case etConfigParameter.eCONFIG_LOG_CATEGORY_LIST:
                return "LogCategoryList";

            case etConfigParameter.eCONFIG_REMOTE_LOG_ENABLED:
                return "RemoteLogEnabled";

            case etConfigParameter.eCONFIG_ENABLE_MASTER_CONTROL_VOLUME_UPDATE:
                return "EnableMasterControlVolumeUpdate";

            case etConfigParameter.eCONFIG_APPLICATION_DOWNLOAD_STATUS:
                return "ApplicationDownloadStatus";

            case etConfigParameter.eCONFIG_UPGRADE_FILE_EXECUTION_STATUS:
                return "UpgradeFileExecutionStatus";

            case etConfigParameter.eCONFIG_RESTART_COUNTER:
                return "RestartCounter";

            case etConfigParameter.eCONFIG_RESOURCE_MEMORY_LIMIT:
                return "ResourceMemoryLimit";

            case etConfigParameter.eCONFIG_ETHERNET1_INTERFACE_CURRENT_OPERATIONAL_MODE:
                return "Ethernet1InterfaceCurrentOperationalMode";

            case etConfigParameter.eCONFIG_ETHERNET2_INTERFACE_CURRENT_OPERATIONAL_MODE:
                return "Ethernet2InterfaceCurrentOperationalMode";

            case etConfigParameter.eCONFIG_LAST_LOGIN_STATUS:
                return "LastLoginStatus";

            case etConfigParameter.eCONFIG_VISITING_USER_PRIMARY_PHONE:
                return "VisitingUserPrimaryPhone";

            case etConfigParameter.eCONFIG_SUPPORT_GIGABIT:
                return "SupportGigabit";

            // ID becomes Id in SipUserId and EnableSipUserId, while RemoteSCUserID further down
            // keeps ID in capitals.
            case etConfigParameter.eCONFIG_SIP_USER_ACCOUNT:
                return "SipUserAccount";

            case etConfigParameter.eCONFIG_SIP_USER_ID:
                return "SipUserId";

            case etConfigParameter.eCONFIG_ENABLE_SIP_USER_ID:
                return "EnableSipUserId";

            case etConfigParameter.eCONFIG_SIP_USER_PASSWORD:
                return "SipUserPassword";

            case etConfigParameter.eCONFIG_ADMIN_USER_PASSWORD:
                return "AdminUserPassword";

            case etConfigParameter.eCONFIG_PREV_SIP_USER_ACCOUNT:
                return "PrevSipUserAccount";

            case etConfigParameter.eCONFIG_LONG_FORM_USER_ID:
                return "LongFormUserId";

            case etConfigParameter.eCONFIG_SHORT_FORM_USER_ID:
                return "ShortFormUserId";

            case etConfigParameter.eCONFIG_CALL_HISTORY_ACTIVATED:
                return "CallHistoryActivated";

            case etConfigParameter.eCONFIG_CALL_HISTORY_LOGGING_BRIDGED_CALLS:
                return "CallHistoryLoggingBridgedCalls";

            case etConfigParameter.eCONFIG_CALL_HISTORY_MAX_ENTRIES:
                return "CallHistoryMaxEntries";

            case etConfigParameter.eCONFIG_CALL_HISTORY_PERSISTENT:
                return "CallHistoryPersistent";

            case etConfigParameter.eCONFIG_MAX_CONTACTS_ENTRIES:
                return "MaxContactsEntries";

            case etConfigParameter.eCONFIG_ENABLE_MULTIPLE_CONTACT_WARNING:
                return "EnableMultipleContactWarning";

            // AST stays in capitals in PreviouslyInAST.
            case etConfigParameter.eCONFIG_PREVIOUSLY_IN_AST:
                return "PreviouslyInAST";

            case etConfigParameter.eCONFIG_ENABLE_SERVER_BASED_PRESENCE:
                return "EnableServerBasedPresence";

            // URI stays in capitals in PresenceListRequestURIFormat, while ConferenceServerUri
            // above uses Uri.
            case etConfigParameter.eCONFIG_PRESENCE_LIST_REQUEST_URI_FORMAT:
                return "PresenceListRequestURIFormat";

            case etConfigParameter.eCONFIG_PERIODIC_PRESENCE_LIST_TIMEOUT:
                return "PeriodicPresenceListTimeout";

            case etConfigParameter.eCONFIG_ENABLE_AUTOMATIC_ON_THE_PHONE_PRESENCE:
                return "EnableAutomaticOnThePhonePresence";

            case etConfigParameter.eCONFIG_ENABLE_AUTOMATIC_IDLE_PRESENCE:
                return "EnableAutomaticIdlePresence";

            case etConfigParameter.eCONFIG_LOCAL_PRESENCE_UPDATE_DELAY_TIMER:
                return "LocalPresenceUpdateDelayTimer";

            case etConfigParameter.eCONFIG_OFFLINE_USER_PERIODIC_QUERY_TIMER:
                return "OfflineUserPeriodicQueryTimer";

            case etConfigParameter.eCONFIG_OFFLINE_USERS_TO_POLL_LIMIT:
                return "OfflineUsersToPollLimit";

            // IM stays in capitals in WaitForIMResponseTimeInterval.
            case etConfigParameter.eCONFIG_WAIT_FOR_IM_RESPONSE_TIME_INTERVAL:
                return "WaitForIMResponseTimeInterval";

            case etConfigParameter.eCONFIG_USE_EXCHANGE_CONTACTS:
                return "UseExchangeContacts";

            case etConfigParameter.eCONFIG_USE_EXCHANGE_CALENDAR:
                return "UseExchangeCalendar";

            case etConfigParameter.eCONFIG_EXCHANGE_USER_DOMAIN:
                return "ExchangeUserDomain";

            case etConfigParameter.eCONFIG_EXCHANGE_USER_ACCOUNT:
                return "ExchangeUserAccount";

            case etConfigParameter.eCONFIG_EXCHANGE_USER_PASSWORD:
                return "ExchangeUserPassword";

            case etConfigParameter.eCONFIG_ENABLE_EXCHANGE_REMINDER:
                return "EnableExchangeReminder";

            case etConfigParameter.eCONFIG_EXCHANGE_REMINDER_TIME:
                return "ExchangeReminderTime";

            case etConfigParameter.eCONFIG_EXCHANGE_SNOOZE_TIME:
                return "ExchangeSnoozeTime";

            case etConfigParameter.eCONFIG_EXCHANGE_REMINDER_TONE:
                return "ExchangeReminderTone";

            case etConfigParameter.eCONFIG_EXCHANGE_NOTIFY_LOCAL_PORT:
                return "ExchangeNotifyLocalPort";

            case etConfigParameter.eCONFIG_EXCHANGE_NOTIFY_SUBSCRIPTION_PERIOD:
                return "ExchangeNotifySubscriptionPeriod";

            case etConfigParameter.eCONFIG_EXCHANGE_AUTO_SNOOZE_TIME:
                return "ExchangeAutoSnoozeTime";

            // The NON_PERSISTENT account and password are separate members from the plain account
            // and password above, and each has its own literal.
            case etConfigParameter.eCONFIG_NON_PERSISTENT_EXCHANGE_USER_ACCOUNT:
                return "NonPersistentExchangeUserAccount";

            case etConfigParameter.eCONFIG_NON_PERSISTENT_EXCHANGE_USER_PASSWORD:
                return "NonPersistentExchangeUserPassword";

            case etConfigParameter.eCONFIG_ALWAYS_PROMPT_FOR_USERNAME_AND_PASSWORD:
                return "AlwaysPromptForUsernameAndPassword";

            case etConfigParameter.eCONFIG_CURRENT_EXCHANGE_USER_DOMAIN:
                return "CurrentExchangeUserDomain";

            case etConfigParameter.eCONFIG_MESSAGING_APP_PHONE_NUMBER:
                return "MessagingAppPhoneNumber";

            case etConfigParameter.eCONFIG_MODULAR_MESSAGING_USER_ACCOUNT:
                return "ModularMessagingUserAccount";

            case etConfigParameter.eCONFIG_MODULAR_MESSAGING_USER_PASSWORD:
                return "ModularMessagingUserPassword";

            case etConfigParameter.eCONFIG_MESSAGE_WAITING_EXTENSION:
                return "MessageWaitingExtension";

            // PSTN stays in capitals and VOICEMAIL is a single word, giving PSTNVoicemailNumber.
            case etConfigParameter.eCONFIG_PSTN_VOICEMAIL_NUMBER:
                return "PSTNVoicemailNumber";

            // WML becomes Wml in every browser name and in WmlRealm, WmlUserId and WmlPassword.
            case etConfigParameter.eCONFIG_WML_BROWSER_PROXY_EXCEPTION_DOMAINS:
                return "WmlBrowserProxyExceptionDomains";

            case etConfigParameter.eCONFIG_WML_BROWSER_HOME_PAGE:
                return "WmlBrowserHomePage";

            case etConfigParameter.eCONFIG_WML_BROWSER_IDLE_TIME:
                return "WmlBrowserIdleTime";

            case etConfigParameter.eCONFIG_WML_BROWSER_IDLE_URI:
                return "WmlBrowserIdleUri";

            case etConfigParameter.eCONFIG_WML_BROWSER_PROXY_PORT:
                return "WmlBrowserProxyPort";

            case etConfigParameter.eCONFIG_WML_BROWSER_PROXY_SERVER:
                return "WmlBrowserProxyServer";

            case etConfigParameter.eCONFIG_GALDEVIA_MENU_ADMINISTRATION_URI:
                return "GaldeviaMenuAdministrationUri";

            case etConfigParameter.eCONFIG_WML_REALM:
                return "WmlRealm";

            case etConfigParameter.eCONFIG_WML_USER_ID:
                return "WmlUserId";

            case etConfigParameter.eCONFIG_WML_PASSWORD:
                return "WmlPassword";

            case etConfigParameter.eCONFIG_ENABLE_PHONE_LOCK:
                return "EnablePhoneLock";

            case etConfigParameter.eCONFIG_PHONE_LOCK_STATE:
                return "PhoneLockState";

            case etConfigParameter.eCONFIG_PHONE_LOCK_IDLE_TIME:
                return "PhoneLockIdleTime";

            // UserEnableVideo is a separate member from EnableVideo above; only the User prefix
            // tells the two strings apart.
            case etConfigParameter.eCONFIG_USER_ENABLE_VIDEO:
                return "UserEnableVideo";

            case etConfigParameter.eCONFIG_VIDEO_LICENSED:
                return "VideoLicensed";

            case etConfigParameter.eCONFIG_ENABLE_VIDEO_LICENSE_OVERRIDE:
                return "EnableVideoLicenseOverride";

            case etConfigParameter.eCONFIG_VIDEO_LICENSE_OVERRIDE_EXPIRY_DATE:
                return "VideoLicenseOverrideExpiryDate";

            case etConfigParameter.eCONFIG_ENABLE_TEST_AUDIO_ADAPTER:
                return "EnableTestAudioAdapter";

            case etConfigParameter.eCONFIG_JITTER_BUFFER_TYPE:
                return "JitterBufferType";

            case etConfigParameter.eCONFIG_JITTER_BUFFER_PLAYOUT_DELAY:
                return "JitterBufferPlayoutDelay";

            case etConfigParameter.eCONFIG_JITTER_BUFFER_LOW_WATER_MARK:
                return "JitterBufferLowWaterMark";

            case etConfigParameter.eCONFIG_RECEIVE_GAIN:
                return "ReceiveGain";

            case etConfigParameter.eCONFIG_TRANSMIT_GAIN:
                return "TransmitGain";

            // AEC and AGC stay in capitals in AECMode and AGCMode, while the AGC tuning names
            // below use Agc: AgcComfortLevel, AgcRecoverySpeed and AgcAttackSpeed.
            case etConfigParameter.eCONFIG_AEC_MODE:
                return "AECMode";

            case etConfigParameter.eCONFIG_ENABLE_COMFORT_NOISE:
                return "EnableComfortNoise";

            case etConfigParameter.eCONFIG_AGC_MODE:
                return "AGCMode";

            case etConfigParameter.eCONFIG_AGC_COMFORT_LEVEL:
                return "AgcComfortLevel";

            case etConfigParameter.eCONFIG_AGC_RECOVERY_SPEED:
                return "AgcRecoverySpeed";

            case etConfigParameter.eCONFIG_AGC_ATTACK_SPEED:
                return "AgcAttackSpeed";

            case etConfigParameter.eCONFIG_AUDIO_LOG_LEVEL:
                return "AudioLogLevel";

            case etConfigParameter.eCONFIG_AUDIO_CATEGORY_LIST:
                return "AudioCategoryList";

            case etConfigParameter.eCONFIG_LOGIN_MODE:
                return "LoginMode";

            case etConfigParameter.eCONFIG_TELECOMMUTE_NUMBER:
                return "TelecommuteNumber";

            // SC and ID stay in capitals in RemoteSCUserID.
            case etConfigParameter.eCONFIG_REMOTE_SC_USER_ID:
                return "RemoteSCUserID";

            case etConfigParameter.eCONFIG_LANGUAGE_FONT:
                return "LanguageFont";

            case etConfigParameter.eCONFIG_DIAL_PLAN_MAX_CITY_CODE_DIGITS:
                return "DialPlanMaxCityCodeDigits";

            case etConfigParameter.eCONFIG_DIAL_PLAN_MIN_PHONE_NUMBER_DIGITS:
                return "DialPlanMinPhoneNumberDigits";

            case etConfigParameter.eCONFIG_DIAL_PLAN_MAX_PHONE_NUMBER_DIGITS:
                return "DialPlanMaxPhoneNumberDigits";

            case etConfigParameter.eCONFIG_DIAL_PLAN_AREA_CODE:
                return "DialPlanAreaCode";

            // This returns DialPlanNationalPhoneNumbLengthList, which differs from
            // DialPlanNationalPhoneNumbLength above only by the List suffix.
            case etConfigParameter.eCONFIG_DIAL_PLAN_NATIONAL_PHONE_NUMB_LENGTH_LIST:
                return "DialPlanNationalPhoneNumbLengthList";

            case etConfigParameter.eCONFIG_DIAL_PLAN_LOCAL_CALL_PREFIX:
                return "DialPlanLocalCallPrefix";

            case etConfigParameter.eCONFIG_DIAL_PLAN_EXTENSION_LENGTH_LIST:
                return "DialPlanExtensionLengthList";

            // PBX stays in capitals in DialPlanPBXPrefix.
            case etConfigParameter.eCONFIG_DIAL_PLAN_PBX_PREFIX:
                return "DialPlanPBXPrefix";

            case etConfigParameter.eCONFIG_CONFIRM_DIAL_STRING_ENABLED:
                return "ConfirmDialStringEnabled";

            // BIT_RATE is joined as BitRate, so the user, audio and video members give
            // UserSessionMaxBitRate, MediaMaxBitRateAudio and MediaMaxBitRateVideo.
            case etConfigParameter.eCONFIG_SESSION_MAX_BIT_RATE:
                return "SessionMaxBitRate";

            case etConfigParameter.eCONFIG_USER_SESSION_MAX_BIT_RATE:
                return "UserSessionMaxBitRate";

            case etConfigParameter.eCONFIG_MEDIA_MAX_BIT_RATE_AUDIO:
                return "MediaMaxBitRateAudio";

            case etConfigParameter.eCONFIG_MEDIA_MAX_BIT_RATE_VIDEO:
                return "MediaMaxBitRateVideo";

            case etConfigParameter.eCONFIG_BLOCK_EMERGENCY_CALL:
                return "BlockEmergencyCall";

            case etConfigParameter.eCONFIG_USE_OWN_EXT_FOR_EMERGENCY_CALL:
                return "UseOwnExtForEmergencyCall";

            // EmergencyPhoneNumber is a separate member from EmergencyNumber above and returns a
            // different string.
            case etConfigParameter.eCONFIG_EMERGENCY_PHONE_NUMBER:
                return "EmergencyPhoneNumber";

            case etConfigParameter.eCONFIG_NETWORK_REGION:
                return "NetworkRegion";

            // GK stays in capitals in AlternateGKAddressList.
            case etConfigParameter.eCONFIG_ALTERNATE_GK_ADDRESS_LIST:
                return "AlternateGKAddressList";

            // H323 stays one token across the H323 names. For example,
            // eCONFIG_H323_CONF_MERGE_WAIT_TIMEOUT returns H323ConfMergeWaitTimeout.
            case etConfigParameter.eCONFIG_ENABLE_H323_PROTOCOL_LOG:
                return "EnableH323ProtocolLog";

            case etConfigParameter.eCONFIG_H323_DIAL_COMPLETE_TIMEOUT:
                return "H323DialCompleteTimeout";

            case etConfigParameter.eCONFIG_H323_CALL_END_WAIT_TIMEOUT:
                return "H323CallEndWaitTimeout";

            case etConfigParameter.eCONFIG_H323_NEW_CALL_WAIT_TIMEOUT:
                return "H323NewCallWaitTimeout";

            case etConfigParameter.eCONFIG_H323_HOLD_CALL_WAIT_TIMEOUT:
                return "H323HoldCallWaitTimeout";

            case etConfigParameter.eCONFIG_H323_ACTIVATE_CALL_WAIT_TIMEOUT:
                return "H323ActivateCallWaitTimeout";

            case etConfigParameter.eCONFIG_H323_CONF_MERGE_WAIT_TIMEOUT:
                return "H323ConfMergeWaitTimeout";

            case etConfigParameter.eCONFIG_H323_COMPLETE_TRANSFER_TIMEOUT:
                return "H323CompleteTransferTimeout";

            // IP stays in capitals in OverrideLocalIPAddress.
            case etConfigParameter.eCONFIG_OVERRIDE_LOCAL_IP_ADDRESS:
                return "OverrideLocalIPAddress";

            case etConfigParameter.eCONFIG_ENABLE_SIGNAL_CHANNEL_ENCRYPTION:
                return "EnableSignalChannelEncryption";

            case etConfigParameter.eCONFIG_ENABLE_PELRINEX_PORTAL:
                return "EnablePelriNexPortal";

            case etConfigParameter.eCONFIG_USER_ENABLE_PELRINEX_PORTAL:
                return "UserEnablePelriNexPortal";

            case etConfigParameter.eCONFIG_PELRINEX_PORTAL_USER_NAME:
                return "PelriNexPortalUserName";

            case etConfigParameter.eCONFIG_PELRINEX_PORTAL_PASSWORD:
                return "PelriNexPortalPassword";

            case etConfigParameter.eCONFIG_PELRINEX_PORTAL_LANGUAGE:
                return "PelriNexPortalLanguage";

            case etConfigParameter.eCONFIG_PELRINEX_PORTAL_URL:
                return "PelriNexPortalURL";

            case etConfigParameter.eCONFIG_PERIODIC_PRESENCE_PUBLISH_TIMEOUT:
                return "PeriodicPresencePublishTimeout";

            // The literal UserOverrideInteface matches the member's own spelling, INTEFACE. A
            // lookup by name has to use exactly this string.
            case etConfigParameter.eCONFIG_USER_OVERRIDE_INTEFACE:
                return "UserOverrideInteface";

            case etConfigParameter.eCONFIG_USER_OVERRIDE_PORTS:
                return "UserOverridePorts";

            case etConfigParameter.eCONFIG_USER_OVERRIDE_PORT_LOW:
                return "UserOverridePortLow";

            case etConfigParameter.eCONFIG_USER_OVERRIDE_PORT_RANGE:
                return "UserOverridePortRange";

            // QOS stays in capitals in VideoEnableQOS, while Layer2QosMode uses Qos.
            case etConfigParameter.eCONFIG_VIDEO_ENABLE_QOS:
                return "VideoEnableQOS";

            case etConfigParameter.eCONFIG_LAYER2_PRIORITY_FOR_VIDEO:
                return "Layer2PriorityForVideo";

            case etConfigParameter.eCONFIG_DSCP_FOR_VIDEO:
                return "DscpForVideo";

            case etConfigParameter.eCONFIG_VIDEO_RTP_PORT_LOW:
                return "VideoRtpPortLow";

            case etConfigParameter.eCONFIG_VIDEO_RTP_PORT_RANGE:
                return "VideoRtpPortRange";

            // BW stays in capitals in VideoEnableDynamicBW.
            case etConfigParameter.eCONFIG_VIDEO_ENABLE_DYNAMIC_BW:
                return "VideoEnableDynamicBW";

            case etConfigParameter.eCONFIG_VIDEO_AUTO_START:
                return "VideoAutoStart";

            case etConfigParameter.eCONFIG_ENABLE_WEB_DIAL_IE:
                return "EnableWebDialIE";

            case etConfigParameter.eCONFIG_USER_ENABLE_WEB_DIAL_IE:
                return "UserEnableWebDialIE";

            case etConfigParameter.eCONFIG_ENABLE_WEB_DIAL_FIREFOX:
                return "EnableWebDialFirefox";

            case etConfigParameter.eCONFIG_USER_ENABLE_WEB_DIAL_FIREFOX:
                return "UserEnableWebDialFirefox";

            // The member splits C2D as C2_D, and the literal rejoins it as C2DEnabled.
            case etConfigParameter.eCONFIG_C2_D_ENABLED:
                return "C2DEnabled";

            case etConfigParameter.eCONFIG_MICROSOFT_OUTLOOK_CONTACTS:
                return "MicrosoftOutlookContacts";

            case etConfigParameter.eCONFIG_LOTUS_NOTES_CONTACTS:
                return "LotusNotesContacts";

            case etConfigParameter.eCONFIG_GALDEVIA_SEARCH_DIRECTORY:
                return "GaldeviaSearchDirectory";

            case etConfigParameter.eCONFIG_ENABLE_GALDEVIA_ENVIRONMENT_OPERATIONS:
                return "EnableGaldeviaEnvironmentOperations";

            case etConfigParameter.eCONFIG_CONFERENCE_TRANSFER_ON_PRIMARY_APPEARANCE:
                return "ConferenceTransferOnPrimaryAppearance";

            case etConfigParameter.eCONFIG_AUTO_SELECT_ANY_IDLE_APPEARANCE:
                return "AutoSelectAnyIdleAppearance";

            // INSTANT_MSG is joined as InstantMsg in the address, user name, password and enabled
            // names.
            case etConfigParameter.eCONFIG_INSTANT_MSG_SERVER_ADDRESS:
                return "InstantMsgServerAddress";

            case etConfigParameter.eCONFIG_INSTANT_MSG_USER_NAME:
                return "InstantMsgUserName";

            case etConfigParameter.eCONFIG_INSTANT_MSG_PASSWORD:
                return "InstantMsgPassword";

            case etConfigParameter.eCONFIG_INSTANT_MSG_ENABLED:
                return "InstantMsgEnabled";

            case etConfigParameter.eCONFIG_VIDEO_POWER_FREQUENCY:
                return "VideoPowerFrequency";

            // The codec flags keep each token's digits as they are: EnableH264, EnableH2631998,
            // EnableH263 and EnableH261.
            case etConfigParameter.eCONFIG_ENABLE_H264:
                return "EnableH264";

            case etConfigParameter.eCONFIG_ENABLE_H2631998:
                return "EnableH2631998";

            case etConfigParameter.eCONFIG_ENABLE_H263:
                return "EnableH263";

            case etConfigParameter.eCONFIG_ENABLE_H261:
                return "EnableH261";

            case etConfigParameter.eCONFIG_FORCE_LOCAL_PAYLOAD:
                return "ForceLocalPayload";

            case etConfigParameter.eCONFIG_VIDEO_MAX_FRAME_RATE:
                return "VideoMaxFrameRate";

            case etConfigParameter.eCONFIG_VIDEO_ADAPTOR_LOG_LEVEL:
                return "VideoAdaptorLogLevel";

            case etConfigParameter.eCONFIG_VIDEO_ADAPTOR_LOG_SELECTED_CATEGORIES:
                return "VideoAdaptorLogSelectedCategories";

            case etConfigParameter.eCONFIG_VIDEO_H264_PROFILE:
                return "VideoH264Profile";

            // IOP stays in capitals in VideoH264ProfileIOP.
            case etConfigParameter.eCONFIG_VIDEO_H264_PROFILE_IOP:
                return "VideoH264ProfileIOP";

            case etConfigParameter.eCONFIG_VIDEO_H264_LEVEL:
                return "VideoH264Level";

            case etConfigParameter.eCONFIG_VIDEO_H264_PAYLOAD:
                return "VideoH264Payload";

            // MBPS, FS, DPB, BR and CPB stay in capitals after VideoH264CustomMax.
            case etConfigParameter.eCONFIG_VIDEO_H264_CUSTOM_MAX_MBPS:
                return "VideoH264CustomMaxMBPS";

            case etConfigParameter.eCONFIG_VIDEO_H264_CUSTOM_MAX_FS:
                return "VideoH264CustomMaxFS";

            case etConfigParameter.eCONFIG_VIDEO_H264_CUSTOM_MAX_DPB:
                return "VideoH264CustomMaxDPB";

            case etConfigParameter.eCONFIG_VIDEO_H264_CUSTOM_MAX_BR:
                return "VideoH264CustomMaxBR";

            case etConfigParameter.eCONFIG_VIDEO_H264_CUSTOM_MAX_CPB:
                return "VideoH264CustomMaxCPB";

            case etConfigParameter.eCONFIG_VIDEO_H263_PAYLOAD:
                return "VideoH263Payload";

            case etConfigParameter.eCONFIG_VIDEO_H263_MAX_BIT_RATE:
                return "VideoH263MaxBitRate";

            // SQCIFMPI, QCIFMPI and CIFMPI are single tokens in the member, and the literals keep
            // them in capitals.
            case etConfigParameter.eCONFIG_VIDEO_H263_SQCIFMPI:
                return "VideoH263SQCIFMPI";

            case etConfigParameter.eCONFIG_VIDEO_H263_QCIFMPI:
                return "VideoH263QCIFMPI";

            case etConfigParameter.eCONFIG_VIDEO_H263_CIFMPI:
                return "VideoH263CIFMPI";

            // The member splits CIF4 as CI_F4, and the literal rejoins it into VideoH263CIF4MPI.
            case etConfigParameter.eCONFIG_VIDEO_H263_CI_F4_MPI:
                return "VideoH263CIF4MPI";

            case etConfigParameter.eCONFIG_VIDEO_H263_CUSTOM_MPI:
                return "VideoH263CustomMPI";

            case etConfigParameter.eCONFIG_VIDEO_H263_CUSTOM_MAX_X:
                return "VideoH263CustomMaxX";

            case etConfigParameter.eCONFIG_VIDEO_H263_CUSTOM_MAX_Y:
                return "VideoH263CustomMaxY";

            // Each annex letter stays a capital at the end of the name: VideoH263AnnexF, AnnexI,
            // AnnexT and AnnexJ.
            case etConfigParameter.eCONFIG_VIDEO_H263_ANNEX_F:
                return "VideoH263AnnexF";

            case etConfigParameter.eCONFIG_VIDEO_H263_ANNEX_I:
                return "VideoH263AnnexI";

            case etConfigParameter.eCONFIG_VIDEO_H263_ANNEX_T:
                return "VideoH263AnnexT";

            case etConfigParameter.eCONFIG_VIDEO_H263_ANNEX_J:
                return "VideoH263AnnexJ";

            // RTPRFC stays one capital token, giving VideoH263RTPRFC.
            case etConfigParameter.eCONFIG_VIDEO_H263_RTPRFC:
                return "VideoH263RTPRFC";

            case etConfigParameter.eCONFIG_VIDEO_H263_CUSTOM_MAX_BR:
                return "VideoH263CustomMaxBR";

            case etConfigParameter.eCONFIG_VIDEO_H263_CUSTOM_MAX_CPB:
                return "VideoH263CustomMaxCPB";

            // PIP stays in capitals in VideoPIPLocation, VideoPIPWindowSize, VideoPIPMobility and
            // VideoPIPVisibility.
            case etConfigParameter.eCONFIG_VIDEO_PIP_LOCATION:
                return "VideoPIPLocation";

            case etConfigParameter.eCONFIG_VIDEO_PIP_WINDOW_SIZE:
                return "VideoPIPWindowSize";

            case etConfigParameter.eCONFIG_VIDEO_PIP_MOBILITY:
                return "VideoPIPMobility";

            case etConfigParameter.eCONFIG_VIDEO_PIP_VISIBILITY:
                return "VideoPIPVisibility";

            case etConfigParameter.eCONFIG_VIDEO_AUTO_FULL_SCREEN:
                return "VideoAutoFullScreen";

            case etConfigParameter.eCONFIG_VIDEO_PREFERRED_CAMERA:
                return "VideoPreferredCamera";

            case etConfigParameter.eCONFIG_VIDEO_ENABLE_FLICKER_REDUCTION:
                return "VideoEnableFlickerReduction";

            case etConfigParameter.eCONFIG_VIDEO_ENABLE_DENOISING:
                return "VideoEnableDenoising";

            case etConfigParameter.eCONFIG_VIDEO_ENABLE_FRAME_UP_SCALE:
                return "VideoEnableFrameUpScale";

            case etConfigParameter.eCONFIG_VIDEO_ENABLE_INTERPOLATE_SCALING:
                return "VideoEnableInterpolateScaling";

            case etConfigParameter.eCONFIG_VIDEO_PERFORMANCE_MODE:
                return "VideoPerformanceMode";

            // CPU stays in capitals in VideoCPUPriority.
            case etConfigParameter.eCONFIG_VIDEO_CPU_PRIORITY:
                return "VideoCPUPriority";

            // H2631998DynamicPayload puts the codec token first, unlike EnableH2631998 above.
            case etConfigParameter.eCONFIG_H2631998_DYNAMIC_PAYLOAD:
                return "H2631998DynamicPayload";

            case etConfigParameter.eCONFIG_VIDEO_LIBRARY_VERSION:
                return "VideoLibraryVersion";

            // Reached by any value with no case above, including an integer cast to
            // etConfigParameter that matches no listed member. The caller gets null, so
            // dereferencing the result without a check throws a NullReferenceException.
            default:
                return null;
        }
    }

}
}
