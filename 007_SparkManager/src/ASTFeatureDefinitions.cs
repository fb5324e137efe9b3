/*
 * String constants for feature names and feature states, used as keys elsewhere.
 */
namespace SparkManager {	
	internal static class ASTFeatureDefinitions
	{
        /// <summary>
        /// Feature name strings, spelled in lowercase with hyphens.
        /// </summary>
        public const string AST_AUTO_CALLBACK = "auto-callback";
        public const string AST_PRORITY_CALL = "priority-call";
        public const string AST_WHISPER_PAGE = "whisper-page";
        public const string AST_CALL_PARK = "call-park";
        public const string AST_CALL_UNPARK = "call-unpark";
        public const string AST_CALL_PICKUP = "call-pickup";
        public const string AST_CALL_PICKUP_EXTENDED = "call-pickup-extended";
        public const string AST_CALL_PICKUP_DIRECTED = "call-pickup-directed";
        public const string AST_CALLING_PARTY_BLOCK = "calling-party-block";
        public const string AST_CALLING_PARTY_UNBLOCK = "calling-party-unblock";

        /// <summary>
        /// An activate and cancel pair for the same feature.
        /// </summary>
        public const string AST_MCT_ACTIVATE = "mct";
        public const string AST_MCT_CANCEL = "mct-cancel";

        public const string AST_ONE_TOUCH_RECORDING = "one-touch-recording";

        public const string AST_TRANSFER_TO_VOICEMAIL = "transfer-to-voicemail";

        public const string AST_CALL_FORWARD_ALL = "call-forwarding-all";
        public const string AST_CALL_FORWARD_BUSY_NO_ANSWER = "call-forwarding-busy-no-answer";

        public const string AST_SEND_ALL_CALLS = "sac";
        public const string AST_EC500 = "off-pbx";
        public const string AST_EXTEND_CALL = "extend-call";
        public const string AST_BUSY_INDICATOR = "busy-indicator";
        public const string AST_TRANSFER_RECALL = "transfer-recall";
        public const string AST_HOLD_RECALL = "hold-recall";
        public const string AST_AUTODIAL = "autodial";
        public const string ISFOCUS = "isfocus";

        /// <summary>
        /// State values a feature may report: on, off or pending.
        /// </summary>
        public const string AST_FEATURE_ON = "on";
        public const string AST_FEATURE_OFF = "off";
        public const string AST_FEATURE_PENDING = "pending";

        /// <summary>
        /// Four strings that share the galdevia-cm prefix.
        /// </summary>
        public const string AST_GALDEVIA_CM_DESTINATION = "galdevia-cm-destination";
        public const string AST_GALDEVIA_CM_EXTENSION = "galdevia-cm-extension";
        public const string AST_GALDEVIA_CM_ACTION = "galdevia-cm-action";
        public const string AST_GALDEVIA_CM_PICKUP_NUMBER = "galdevia-cm-pickup-number";

        /// <summary>
        /// This constant holds the same text as AST_CALL_FORWARD_ALL, so the two compare equal. The
        /// next two use spaced, capitalized text instead.
        /// </summary>
        public const string LOCAL_CALL_FWD_ALL = "call-forwarding-all";
        public const string LOCAL_CALL_FWD_BUSY = "Call Forward-Busy";
        public const string LOCAL_CALL_FWD_NOANSWER = "Call Forward-No Answer";
	}
}
