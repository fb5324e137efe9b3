using VELNOLIA.XML;

namespace VELNOLIA.Core
{
    //***********************************************************************
    //
    // These all have external linkage - tough the same constants are defined in
    // the POLY_AVC_sdk.h - if these are changed there, change them here!
    //
    /////////////////////////////////////////////////////////////////////////

    public enum etAVCLogCat
    {
        DRATAVIA = 0,
        GENERAL_CORE = 1,
        VIDEO_CORE = 2,
        SIGNALING = 3,
        UI = 4
    };

    /// <summary>
    /// Standard return codes
    /// </summary>
    public enum eReturnCode
    {
        RC_SUCCESS = 0,                                                    // completed successfully
        RC_FAILED = 1,                                                    // returned in response only

        RC_IN_PROGRESS = 2,                                                        // a request is in progress

        RC_BUSY = 3,                                                    // a component is busy

        RC_NOT_IMPLEMENTED = 4,                                                    // a function is not yet implemented

        RC_REGISTRY_CREATE_FAILED = 5,                                                    // a registry error
        RC_REGISTRY_SAVE_FAILED = 6,                                                    // a registry error
        RC_REGISTRY_DELETE_FAILED = 7,                                                    // a registry error

        RC_PROFILE_NOT_FOUND = 8,                                            // a profile was not in the profile map
        RC_PROFILE_ALREADY_EXISTS = 9,                                            // a profile already exists in the profile map

        RC_NOT_REGISTERED = 10,                                            // an object is not registered

        RC_SESSION_CREATION_FAILED = 11,                                            // a call to SessionFactory() has failed
        RC_SESSION_NOT_FOUND = 12,                                        // a session was not found

        RC_BAD_REQUEST_MESSAGE = 13,                                        // a request message holds bad data

        RC_INTERNAL_ERROR = 14,                                        // something wrong with a subsystem

        RC_SIP_DISCOVERY_IN_PROGRESS = 15,                                            // SIP discovery is in progress
        RC_SIP_DISCOVERY_START_FAILURE = 16,                                            // SIP discovery failed to start
        RC_SIP_INITIALIZATION_FAILURE = 17,                                            // SIP Initialization failed
        RC_SIP_REGISTRATION_IN_PROGRESS = 18,                                            // SIP Registration is in progress (outbound)
        RC_SIP_REGISTRATION_START_FAILURE = 19,                                            // SIP Registration failed to start
        RC_SIP_UNREGISTRATION_START_FAILURE = 20,                                            // SIP Unregistration failed to start
        RC_SIP_UNREGISTRATION_IN_PROGRESS = 21,                                            // SIP Unregistration in progress
        RC_SIP_TERMINATION_FAILURE = 22,                                            // SIP failure to terminate
        RC_SIP_REGISTRATION_SUCCESS = 23,                                            // SIP registration success
        RC_SIP_UNREGISTRATION_FAILURE_ACTIVE_SESSIONS = 24,                                            // SIP unregistration denied because active sessions exist
        RC_SIP_UNREGISTRATION_SUCCESS = 25,                                            // SIP unregistration success
        RC_SIP_UNREGISTRATION_FAILURE = 26,                                            // SIP unregistration failure
        RC_SIP_UNREGISTRATION_TIMEOUT = 27,                                            // SIP unregistration has timed out
        RC_SIP_FAILURE_AUTHORIZATION = 28,                                            // SIP authorization (401) failure 
        RC_SIP_FAILURE_NOT_FOUND = 29,                                            // SIP failure not found (404) failure
        RC_SIP_REQUEST_NOT_ACCEPTABLE = 30,                                            // SIP request not acceptable
        RC_SIP_GENERAL_FAILURE = 31,                                            // SIP general failure
        RC_SIP_USER_UNAVAILABLE = 32,                                            // SIP user unavailable
        RC_SIP_REQUEST_TIMEDOUT = 33,                                            // SIP request timedout
        RC_SIP_FORBIDDEN = 34,                                            // SIP request forbidden
        RC_SIP_BUSY = 35,                                            // SIP busy
        RC_SIP_BAD_LINESTATE = 36,                                            // we are not in correct state or no lines available to complete operation

        RC_CONTACTS_EMPTY = 37,                                            // no contacts found in general / corporate

        RC_SESSION_TYPE_NOT_SUPPORTED = 38,                                    // session type is unsupported
        RC_SESSION_TERMINATION_FAILED = 39,                                    // session termination failed
        RC_SESSION_STATE_INVALID = 40,                                        // session state was not valid to do operation

        RC_NO_DELETE_LAST_PROFILE = 41,                                        // deleting the last profile is not allowed
        RC_NO_DELETE_ACTIVE_PROFILE = 42,                                        // deleting an active profile is not allowed

        // Audio Related Return Codes
        RC_AUD_START_CALL_ERROR = 500,                                            // failed to start or stop a call

        RC_AUD_START_CALL_NO_CODEC_ERROR = 501,                                            // we failed to start a call due to codec fialure

        RC_AUD_CONFERENCE_DROP_FAILED = 502,                                            // we failed to drop video from conference

        RC_AUD_SESSION_NOT_FOUND = 503,                                            // we failed to find the session (we dont exist in the map)
        RC_AUD_START_CALL_IGNORED = 504,                                            // a start call was ignored since we are already in a call.
        RC_AUD_CALL_SUCCESS = 505,                                            // a Call start was successful

        RC_AUD_START_CALL_NO_SOUND_CARD_AVAILABLE = 506,                                    // cannot startCall as there are no applicable sound cards

        RC_AUD_START_CALL_SOUND_CARD_ERROR = 507,                                            // we failed to start or switch a call due to sound card error

        RC_AUD_CONFERENCE_ADD_FAILED = 508,                                            // we failed to add video to conference

        RC_AUD_MAX_CONFERENCE_LIMIT_REACHED = 509,                                            // we cannot add more people to the conference due to limits

        RC_AUD_TERMINATION_FAILURE = 510,                                            // we failed to terminate our instance of the audio module.

        RC_AUD_SOUND_CARD_UNAVAILABLE = 511,                                            // we failed to start a sound card, no sound card available.
        RC_AUD_NO_SOUND_CARD_AVAILABLE = 512,                                            // there are no sound cards installed which are available.

        RC_AUD_LOCAL_RESOURCES_NOT_INITIALIZED = 513,                                            // local audio resources are not initialized

        RC_CALL_HISTORY_EMPTY = 514,                                            // the call history is empty

        RC_PLAYBACK_MONITOR_FAILED = 515,                                            // we failed to start the playback monitor

        RC_RECORD_MONITOR_FAILED = 516,                                            // we failed to start the record monitor

        RC_ALTERNATE_PLAYBACK_MONITOR_FAILED = 517,                                            // we failed to start the alternate playback monitor

        RC_SEARCH_DIRECTORY_NOT_FOUND = 518,                                            // the provider directory could not be found by the specified search parameter

        RC_SEARCH_FAILED = 519,                                            // a unit specific failure to perform a successful search

        RC_SEARCH_TIMEDOUT = 520,                                            // a directory search timed out

        RC_CONFERENCE_CREATION_FAILED = 521,                                            // Failed to create a conference session

        RC_CONFERENCE_NOT_FOUND = 522,                                            // Conference not found (by session id mapping)

        RC_CONFERENCE_LIMIT_REACHED = 523,                                            // the maximum number of conferences have already been started

        RC_ALREADY_RUNNING = 524,                                             // Called when a client is asking another process to start when there already is one running

        RC_AUD_MAX_CALL_LIMIT_REACHED = 525,                                        // new call cannot be started, if max limit of calls reached

        RC_AUD_RESOURCE_RESERVATION_FAILED = 526,                                    // Cannot start a call session, if no resources found for the session

        RC_CONFERENCE_SERVER_RESOURCES_ALL_USED = 527,                                    // Returned if conference server resources are all allocated

        RC_OPTIM_INSUFFICIENT_NUMBER_OF_CALL_APPEARANCES = 528,                                // Returned when we try and start a call and there are to many active calls

        RC_AUTO_HOLD_FAILED = 529,

        RC_RDM_INVALID_RESPONSE = 5000,
        RC_RDM_INTERFACE_INIT_FAILED = 5001,
        RC_RDM_INVALID_DATA_RECEIVED = 5002,
        RC_RDM_ERROR = 5003,
        RC_RDM_INTERFACE_UNAVAILABLE = 5004,
        RC_RDM_NOT_SUPPORTED = 5005,

        RC_SIP_R1_LICENSE_EXPIRED = 5006,   // the SIP-R1 license has expired!

        RC_NOT_LICENSED = 5007,
        RC_CONTACT_EXISTS = 5008, // returned when we try to add a duplicate

        RC_AST_FEATURE_NOT_FOUND = 5009,

        RC_PROV_CM_UNKNOWN_PUBLIC_NUMBERING_ERROR = 6000,

        RC_IM_MESSAGE_TIMEDOUT = 10000, // returned in sendMessageResponse()

        RC_UNKNOWN = 100000,

        // WARNING: these values must correspond to the LM Code list values in xml_request.cpp
        //  the lic mgr was developed to have millions of LM_XX codes, so I had to hard code
        //  them on the client side into a LM error code list. 
        RC_LM_NO_LICENSE_ACQUIRED = 20000,
        RC_LM_NO_LICENSE_AVAILABLE = 20001,
        RC_LM_AUTHENTICATION_FAILED = 20002,
        RC_LM_CONNECTION_REFUSED = 20003,
        RC_LM_FEATURE_NOT_FOUND = 20004,
        RC_LM_INTERNAL_ERROR = 20005,
        RC_LM_INVALID_PARAMETER = 20006,
        RC_LM_INVALID_REQUEST_TO_SERVER = 20007,
        RC_LM_INVALID_RESPONSE_FROM_SERVER = 20008,
        RC_LM_LICENSE_EXPIRED = 20009,
        RC_LM_NO_LICENSES_FOUND = 20010,
        RC_LM_NO_ROUTE_TO_HOST = 20011,
        RC_LM_NODATA = 20012,
        RC_LM_NORECOVERY = 20013,
        RC_LM_PRODUCT_NOT_FOUND = 20014,
        RC_LM_SERVER_CONNECTION_PROBLEM = 20015,
        RC_LM_TRYAGAIN = 20016,
        RC_LM_UNKNOWNHOST = 20017,
        RC_LM_INCOMPATABLE_SOFTWARE_VERSION = 20018,
        RC_LM_TIMEOUT = 20019,
        RC_LM_NOT_A_LICENSE_SERVER = 20020,
        RC_LM_MULTI_SITE_INVALID = 20021,
        RC_LM_SERVER_RESTARTING = 20022,
        RC_LM_LICENSE_RENEWED = 20023,
        RC_LM_LICENSE_RENEWED_FAILED = 20024,
        RC_LM_LICENSE_ACQUIRE_RETRY_SUCCESS = 20025,
        RC_LM_LICENSE_ACQUIRE_ABORTED = 20026,
        RC_LM_LICENSE_ACQUIRE_TIMEOUT = 20027,
    } ;
}
