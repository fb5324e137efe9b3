/*
 * Keeps one socket link from this process to a local endpoint through a shared APIManager, and
 * turns each high-level call into a typed request message. Start stores the registration request,
 * hooks the manager's receive and close events and the retry timer, then tries to connect once. A
 * failed attempt starts the timer, whose tick stops it and tries again, so attempts repeat until
 * Connect succeeds. Incoming messages pass through OnReceivedMessage, which marks the link
 * connected on a successful registration reply, registers the logger and applies pushed logger
 * settings, then hands every message to MessageReceived. A socket close clears the flag, raises
 * ConnectionClosed and, when Recover is set, reconnects. All Request methods go through
 * SendMessage, which sends nothing while the manager reports no connection.
 */
using MelvaTo;
using System;
using System.Collections.Generic;
using System.Timers;
using System.Threading;
using System.Web;

namespace SparkManager
{
	public static class APIInterface
	{
		/// <summary>
		/// The single manager shared by connect, send and close; Start hooks its events and Stop
		/// unhooks them.
		/// </summary>
		public static APIManager apiManager = new APIManager();
		/// <summary>
		/// Saved by the public Start and passed to every Connect call, including the ones made by
		/// the retry timer and by recovery after a close.
		/// </summary>
		private static RegisterApplicationRequest registerRequest;
		/// <summary>
		/// Read on every connect attempt, so a new Port or Address set between attempts takes
		/// effect on the next try.
		/// </summary>
		private static int port = 6225;
		private static String address = "127.0.0.1";
		/// <summary>
		/// Read only when the socket closes; when false, a dropped link stays down until the caller
		/// starts it again.
		/// </summary>
		private static bool recover = false;
		/// <summary>
		/// Copied into the timer interval only inside the public Start, so a later change alters
		/// the logged delay but not the actual wait between attempts.
		/// </summary>
		private static int retryTime = 2000;
		/// <summary>
		/// Becomes true only when a RegisterApplicationResponse reports RC_SUCCESS, not when the
		/// socket opens; cleared by a socket close and by Stop.
		/// </summary>
		private static bool connected = false;
	    /// <summary>
	    /// The Elapsed handler stops this timer before each attempt, so it works as a one-shot
	    /// delay that ConnectAPIManager re-arms after every failure.
	    /// </summary>
	    private static System.Timers.Timer retryTimer = new System.Timers.Timer();

		/// <summary>
		/// Listeners get the raw message object and must type-test it themselves, the same way
		/// OnReceivedMessage does.
		/// </summary>
		public delegate void MessageReceivedEventManager(Object message);
		public delegate void ConnectionClosedEventManager();

		public static event MessageReceivedEventManager MessageReceived;
		public static event ConnectionClosedEventManager ConnectionClosed;

		public static Int32 Port { get { return port; } set { port = value; } }
		public static String Address { get { return address; } set { address = value; } }
		public static Boolean Recover { get { return recover; } set { recover = value; } }
		public static Int32 RetryTime { get { return retryTime; } set { retryTime = value; } }
		/// <summary>
		/// Read-only from outside; it reports registration success, which SendMessage does not
		/// check.
		/// </summary>
		public static Boolean Connected { get { return connected; } }

		/// <summary>
		/// Sets up the logger for the etSparkManagerLogCat categories. Every property is set before
		/// Initialize, and any exception, such as a category name that is not an exact enum member,
		/// is only printed. The settings that come after the failing step are then never applied.
		/// </summary>
		public static void InitializeLogging(String componentName, String filePrefix, String filePath, String backupPath, MelvaTo.LEVEL level, String[] categories)
		{
			try
			{
				Logger<etSparkManagerLogCat>.LogFileInstance.ComponentTitle = componentName;
				// This value is overwritten with false a few steps below, before Initialize runs,
				// so only the later assignment has effect.
				Logger<etSparkManagerLogCat>.LogFileInstance.IsHeaderLogged = true;
                Logger<etSparkManagerLogCat>.LogFileInstance.IsThreadIdLogged = true;
				Logger<etSparkManagerLogCat>.LogFileInstance.WriteStyle = etLogWriteStyle.ASYNCHRONOUS;
				Logger<etSparkManagerLogCat>.LogFileInstance.UseLogRolling = true;
				Logger<etSparkManagerLogCat>.LogFileInstance.LogRollMaximumFiles = 3;
				Logger<etSparkManagerLogCat>.LogFileInstance.BackupPath = backupPath;
				// Evaluates to 2048 and is handed to the logger unchanged.
				Logger<etSparkManagerLogCat>.LogFileInstance.FileSizeLimit = 2 * 1024;
				Logger<etSparkManagerLogCat>.LogFileInstance.IsHeaderLogged = false;

				Logger<etSparkManagerLogCat>.LogFileInstance.LogLevel = level;
				// Cleared first so a repeated call replaces the category selection instead of
				// adding to the previous one.
				Logger<etSparkManagerLogCat>.SelectedLogCategories.Clear();
				foreach (String category in categories)
				{
					// Only entries exactly equal to the empty string are skipped. Any other entry
					// goes to Enum.Parse, which is case-sensitive in this overload and throws for
					// a name that is not a member, ending the method in the catch.
					if (category != "")
					{
						Logger<etSparkManagerLogCat>.SelectedLogCategories.Add((etSparkManagerLogCat) Enum.Parse(typeof(etSparkManagerLogCat), category));
					}
				}

				// Prefix and path are set last, right before Initialize, which then applies the
				// whole configuration at once.
				Logger<etSparkManagerLogCat>.LogFileInstance.FilePrefix = filePrefix;
				Logger<etSparkManagerLogCat>.LogFileInstance.FilePath = filePath;
				Logger<etSparkManagerLogCat>.Initialize();
			}
			catch(Exception e)
			{
                // Failures end here with console output only, so the logger may be left partly
                // configured and no error reaches the caller.
                Console.WriteLine("EXCEPTION " + e.Message);
			}
		}

		/// <summary>
		/// Subscribes with += on every call. Calling it twice without Stop in between adds a second
		/// set of handlers, so each message and close would be handled twice. The first connect
		/// attempt runs on the caller's thread before this method returns.
		/// </summary>
		public static void Start(RegisterApplicationRequest registerRequest)
		{
			APILogger.LoggerInstance.LogDebug("address[{0}], port[{1}], retryTime[{2}]", address, port, retryTime);
			apiManager.ReceivedEvent += new APIManager.ReceivedEventManager(OnReceivedMessage);
			apiManager.SocketClosedEvent += new APIManager.ClosedEventManager(OnSocketClosedEvent);
			APIInterface.registerRequest = registerRequest;
            // The interval is fixed here from the current retryTime; for example, 2000 means each
            // retry begins about two seconds after the previous failure.
            retryTimer.Interval = retryTime;
            retryTimer.Elapsed += new ElapsedEventHandler(retryTimer_Elapsed);
			Start();
		}

		/// <summary>
		/// Used by recovery after a socket close; unlike the public overload it does not subscribe
		/// handlers again, so reconnects keep a single subscription.
		/// </summary>
		private static void Start()
		{
			ConnectAPIManager();
		}

		/// <summary>
		/// Undoes the public Start. The -= lines remove handlers even though they build new
		/// delegate objects, because delegates with the same target and method compare equal.
		/// </summary>
		public static void Stop()
		{
			APILogger.LoggerInstance.LogDebug("Stopping API interface");
            retryTimer.Stop();
			// Handlers are removed before Close, so a close raised by the manager during Close
			// never reaches OnSocketClosedEvent and cannot set off recovery.
			apiManager.ReceivedEvent -= new APIManager.ReceivedEventManager(OnReceivedMessage);
			apiManager.SocketClosedEvent -= new APIManager.ClosedEventManager(OnSocketClosedEvent);
            retryTimer.Elapsed -= new ElapsedEventHandler(retryTimer_Elapsed);
			connected = false;
			apiManager.Close();
		}

		/// <summary>
		/// Returns true only when the manager's Connect succeeds. It does not set the connected
		/// flag, which waits for the registration reply. On failure it arms the retry timer and
		/// returns false, so the caller gets the result while retries go on in the background.
		/// </summary>
		public static Boolean ConnectAPIManager()
		{
			Boolean ret = false;
			APILogger.LoggerInstance.LogDebug("Initialize APIManager");
			if (apiManager.Connect(port, address, registerRequest))
			{
				ret = true;
				APILogger.LoggerInstance.LogDebug("APIManager initialized successfully");
			}

			if (!ret)
			{
				APILogger.LoggerInstance.LogDebug("Failed to initialize APIManager, trying again in {0} millseconds{1}", retryTime, Environment.NewLine);
				// Each failed attempt schedules exactly one more attempt; the loop ends only when
				// Connect returns true or Stop halts the timer.
				retryTimer.Start();
			}

			return ret;
		}

        /// <summary>
        /// The gate is the manager's socket state, not the connected flag, so requests can go out
        /// before registration is confirmed. When the socket is down, the message is dropped with
        /// no error or log.
        /// </summary>
        public static void SendMessage(BaseMessage xmlMsg)
        {
            if (apiManager.IsConnected())
            {
                apiManager.SendXML(xmlMsg);
            }
        }

        /// <summary>
        /// Raised on a thread-pool thread. Stopping first keeps the auto-resetting timer from
        /// firing again while this attempt runs; ConnectAPIManager starts it again if the attempt
        /// fails.
        /// </summary>
        static void retryTimer_Elapsed(Object sender, ElapsedEventArgs e)
        {
            retryTimer.Stop();
            ConnectAPIManager();
        }

		/// <summary>
		/// Does its own work first and then forwards every message, including the two types handled
		/// here, to MessageReceived. A registration reply with any code other than RC_SUCCESS
		/// leaves connected false and starts no retry.
		/// </summary>
		public static void OnReceivedMessage(Object o, APIManager.ReceivedEventArgs e)
		{
            // Set connected tocken
            if(e.msg is RegisterApplicationResponse)
            {
                RegisterApplicationResponse msg = (RegisterApplicationResponse) e.msg;
                ReturnCode code = (ReturnCode)msg.statusCode;
                if(code == ReturnCode.RC_SUCCESS)
                {
                    connected = true;

                    // Once registered, the logger's current settings are sent to the remote side
                    // at once, through SendMessage like any other request.
                    RequestRegisterLogger(APILogger.LoggerInstance.GetLogSettings());
                }
            }
            // GetLogger Callback
            else if (e.msg is SetLoggerComponentSettingsRequest)
            {
                SetLoggerComponentSettingsRequest msg = (SetLoggerComponentSettingsRequest)e.msg;
                // Settings pushed from the remote side are applied to the local logger before
                // listeners see the message.
                APILogger.LoggerInstance.ProcessLogSettings(msg.loggerSettings);
            }

            if(MessageReceived != null)
            {
                MessageReceived(e.msg);
            }
		}

		/// <summary>
		/// Runs on whatever thread the manager raises the close on. Listeners are told first; then,
		/// with Recover set, that thread is blocked for 1000 ms before one reconnect attempt. If
		/// that attempt fails, the retry timer takes over.
		/// </summary>
		public static void OnSocketClosedEvent(Object sender)
		{
            connected = false;

            // notify the connection closed listeners
			if (ConnectionClosed != null)
            {
                ConnectionClosed();
            }

			if (recover)
			{
				APILogger.LoggerInstance.LogDebug("API socket connection has closed, retry client connection{0}", Environment.NewLine);
				Thread.Sleep(1000);
				Start();
			}
		}

		public static void RequestShutdown(Boolean force)
		{
			// Always sends reboot as false; only the forced-logoff flag comes from the caller.
			APILogger.LoggerInstance.LogDebug("Requesting to shutdown Spark application: force[{0}]", force);
			ShutdownRequest request = new ShutdownRequest();
			request.forceLogoff = force;
			request.reboot = false;
			SendMessage(request);
		}
        public static void RequestEndpointInfo()
        {
            APILogger.LoggerInstance.LogDebug("Requesting endpoint info");
            GetEndpointInfoRequest request = new GetEndpointInfoRequest();
            SendMessage(request);
        }

        public static void RequestMuteSparkRinging()
		{
            APILogger.LoggerInstance.LogDebug("Requesting to mute Spark ringing.  Ringing will be handled by the UI.");
			MuteRingerRequest request = new MuteRingerRequest();
			// Always asks to mute; no method here sends an unmute for ringing.
			request.mute = true;
            SendMessage(request);
		}

		public static void RequestGetSettings(String[] data)
		{
			APILogger.LoggerInstance.LogDebug("Requesting to get settings");
			GetSettingsRequest request = new GetSettingsRequest();
			request.data = data;
            SendMessage(request);
		}

		public static void RequestSetSettings(Parameter[] data)
		{
			APILogger.LoggerInstance.LogDebug("Requesting to set settings");
			SetSettingsRequest request = new SetSettingsRequest();
			request.data = data;
            SendMessage(request);
		}

		public static void RequestFeatureButtonData()
		{
			APILogger.LoggerInstance.LogDebug("Requesting feature button data");
			ASTFeaturesListRequest request = new ASTFeaturesListRequest();
            SendMessage(request);
		}

		public static void RequestFeatureInvocation(ASTFeature feature)
		{
			APILogger.LoggerInstance.LogDebug("Requesting to invoke feature[{0}]", feature.fnu);
			ASTFeatureInvocationRequest request = new ASTFeatureInvocationRequest();
			request.feature = feature;
            SendMessage(request);
		}
		
		public static void RequestContactsData()
		{
			APILogger.LoggerInstance.LogDebug("Requesting contacts data");
			GetContactListRequest request = new GetContactListRequest();
            SendMessage(request);
		}

		/// <summary>
		/// The log line reads contact fields before anything else, so contact must not be null.
		/// With urlEncode set, a deep clone is encoded and sent, so the caller's object keeps its
		/// plain text. Without it, the caller's own instance goes into the request.
		/// </summary>
		public static void RequestAddContact(Contact contact, Boolean urlEncode)
		{
			APILogger.LoggerInstance.LogDebug("Requesting to add contact[{0} {1}]", contact.firstName, contact.lastName);
			AddContactRequest request = new AddContactRequest();
			request.contact = urlEncode ? (Contact) UrlEncodeContactData((Contact) contact.DeepClone()) : contact;
            SendMessage(request);
		}

		public static void RequestDeleteContact(Int32 id)
		{
			APILogger.LoggerInstance.LogDebug("Requesting to delete contact[{0}]", id);
			DeleteContactRequest request = new DeleteContactRequest();
			request.id = id;
            SendMessage(request);
		}

		public static void RequestGetContact(Int32 id, Boolean details)
		{
			APILogger.LoggerInstance.LogDebug("Requesting to get contact[{0}], details[{1}]", id, details);
			GetContactRequest request = new GetContactRequest();
			request.details = details;
			request.id = id;
            SendMessage(request);
		}

		/// <summary>
		/// Wraps a single id in a one-element list and reuses the list overload.
		/// </summary>
		public static void RequestContactDetails(String xid)
		{
			List<String> xidList = new List<String>();
			xidList.Add(xid);
			RequestContactDetails(xidList);
		}

		/// <summary>
		/// A null list leaves ids unset in the request. Otherwise the ids are copied into a new
		/// array in the same order, so later changes to the list do not affect this request.
		/// </summary>
		public static void RequestContactDetails(List<String> xids)
		{
			APILogger.LoggerInstance.LogDebug("Requesting to get details of one or more contacts");
			FetchContactDetailsRequest request = new FetchContactDetailsRequest();
			
			if (xids != null)
			{
				request.ids = new String[xids.Count];
				for (Int32 i = 0; i < request.ids.Length; ++i)
				{
					request.ids[i] = xids[i];
				}
			}

            SendMessage(request);
		}

		public static void RequestFavorContact(Int32 id, Boolean favor)
		{
			APILogger.LoggerInstance.LogDebug("Requesting to favor/unfavor contact, contact[{0}] favor[{1}]", id, favor);
			FavorContactRequest request = new FavorContactRequest();
			request.favor = favor;
			request.id = id;
            SendMessage(request);
		}

		/// <summary>
		/// Same clone-then-encode rule as adding a contact; the id is logged raw and sent
		/// unchanged.
		/// </summary>
		public static void RequestChangeContact(Contact contact, Boolean urlEncode)
		{
			APILogger.LoggerInstance.LogDebug("Requesting to change contact[{0}]", contact.id);
			ChangeContactRequest request = new ChangeContactRequest();
			request.contact = urlEncode ? (Contact) UrlEncodeContactData((Contact) contact.DeepClone()) : contact;
            SendMessage(request);
		}

		/// <summary>
		/// The log shows the number when it is not the empty string, and otherwise the name. For
		/// example, name "Ann" with number "" logs name[Ann]. Logging runs before encoding, so the
		/// log shows the raw text. The result count is fixed at 50, and countSpecified makes the
		/// serializer include it.
		/// </summary>
		public static void RequestSearchContacts(Int32 id, String name, String number, Boolean urlEncode)
		{
			APILogger.LoggerInstance.LogDebug("Requesting to search contacts: {0}[{1}]", number == "" ? "name" : "number", number == "" ? name : number);
			
			if (urlEncode)
			{
				name = HttpUtility.UrlEncode(name);
				number = HttpUtility.UrlEncode(number);
			}

			SearchContactsRequest request = new SearchContactsRequest();
			request.count = 50;
			request.countSpecified = true;
			request.number = number;
			request.name = name;
			request.searchRequestId = id;
            SendMessage(request);
		}

		/// <summary>
		/// Changes the given contact in place and returns the same object, which is why both
		/// callers pass a deep clone. For example, a firstName of "Ann Lee" becomes "Ann+Lee".
		/// Details are optional, but numberList is walked whenever the contact is non-null, so it
		/// must not be null.
		/// </summary>
		private static Contact UrlEncodeContactData(Contact contact)
		{
			if (contact != null)
			{
				contact.firstName = HttpUtility.UrlEncode(contact.firstName);
				contact.lastName = HttpUtility.UrlEncode(contact.lastName);
				contact.displayName = HttpUtility.UrlEncode(contact.displayName);
				contact.group = HttpUtility.UrlEncode(contact.group);
				if (contact.details != null)
				{
					contact.details.company = HttpUtility.UrlEncode(contact.details.company);
					contact.details.street = HttpUtility.UrlEncode(contact.details.street);
					contact.details.city = HttpUtility.UrlEncode(contact.details.city);
					contact.details.state = HttpUtility.UrlEncode(contact.details.state);
					contact.details.zipCode = HttpUtility.UrlEncode(contact.details.zipCode);
					contact.details.country = HttpUtility.UrlEncode(contact.details.country);
					contact.details.middleInitials = HttpUtility.UrlEncode(contact.details.middleInitials);
					contact.details.nickName = HttpUtility.UrlEncode(contact.details.nickName);
				}
				foreach (ContactNumber number in contact.numberList)
				{
					number.data = HttpUtility.UrlEncode(number.data);
				}
			}

			return contact;
		}

		public static void RequestCallLogData()
		{
			APILogger.LoggerInstance.LogDebug("Requesting call log data");
			GetCallHistoryEntriesRequest request = new GetCallHistoryEntriesRequest();
            SendMessage(request);
		}

		/// <summary>
		/// Sends numberToDelete as -1 with its Specified flag set and no id list.
		/// RequestDeleteCallLogEntries does the opposite: it sends ids and leaves numberToDelete at
		/// its default.
		/// </summary>
		public static void RequestDeleteAllCallLogEntries()
		{
			APILogger.LoggerInstance.LogDebug("Requesting to delete all call log entries");
			DeleteCallHistoryEntriesRequest request = new DeleteCallHistoryEntriesRequest();
			request.numberToDelete = -1;
			request.numberToDeleteSpecified = true;
            SendMessage(request);
		}

		/// <summary>
		/// Single-id wrapper around the list form.
		/// </summary>
		public static void RequestDeleteCallLogEntry(Int32 id)
		{
			Int32[] idList = new Int32[1];
			idList[0] = id;
			RequestDeleteCallLogEntries(idList);
		}

		public static void RequestDeleteCallLogEntries(Int32[] idList)
		{
			APILogger.LoggerInstance.LogDebug("Requesting to delete a list of call log entries");
			DeleteCallHistoryEntriesRequest request = new DeleteCallHistoryEntriesRequest();
			request.historyId = idList;
            SendMessage(request);
		}
        
		public static void RequestMessageWaitingIndicatorState()
		{
			APILogger.LoggerInstance.LogDebug("Requesting message waiting indicator state");
			GetMessageWaitingIndicationRequest request = new GetMessageWaitingIndicationRequest();
            SendMessage(request);
		}

		public static void RequestMessagesData()
		{
			APILogger.LoggerInstance.LogDebug("Requesting messages data");
			VMMMessageListRequest request = new VMMMessageListRequest();
            SendMessage(request);
		}

		public static void RequestMessageFile(String id)
		{
            APILogger.LoggerInstance.LogDebug("Requesting to download audio file for message id[{0}]", id);
			VMMMessageFileRequest request = new VMMMessageFileRequest();
			request.VMMMessageId = id;
            SendMessage(request);
		}

		/// <summary>
		/// Single-id wrapper around the list form.
		/// </summary>
		public static void RequestDeleteMessage(String id)
		{
			String[] idList = new String[1];
			idList[0] = id;
			RequestDeleteMessages(idList);
		}

		public static void RequestDeleteMessages(String[] idList)
		{
			APILogger.LoggerInstance.LogDebug("Requesting to delete a list of messages");
			VMMDeleteMessageRequest request = new VMMDeleteMessageRequest();
			request.VMMMessageId = idList;
            SendMessage(request);
		}

		/// <summary>
		/// All three values go straight into one request for a single message id.
		/// </summary>
		public static void RequestSetMessageFlag(String id, VMMMessageFlagType.TYPE flag, Boolean value)
		{
			APILogger.LoggerInstance.LogDebug("Requesting to set message[{0}] flag[{1}] to value[{2}]", id, flag, value);
			VMMMessageSetFlagRequest request = new VMMMessageSetFlagRequest();
			request.VMMMessageId = id;
			request.flag = flag;
			request.value = value;
            SendMessage(request);
		}

		public static void RequestUserModes()
		{
			APILogger.LoggerInstance.LogDebug("Requesting user modes");
			GetAllUserModesRequest request = new GetAllUserModesRequest();
            SendMessage(request);
		}

		public static void RequestUserAddresses()
		{
			APILogger.LoggerInstance.LogDebug("Requesting user addresses");
			GetAllUserAddressesRequest request = new GetAllUserAddressesRequest();
            SendMessage(request);
		}

		/// <summary>
		/// A null mode is ignored without logging. The mode is always cloned, so the caller's
		/// object is never changed. With urlEncode set, only the note is encoded.
		/// </summary>
		public static void RequestUpdateUserMode(UserMode userMode, Boolean urlEncode)
		{
			if (userMode == null)
			{
				return;
			}
			
			APILogger.LoggerInstance.LogDebug("Requesting to update user mode[{0}]", userMode.id);
			UpdateUserModeRequest request = new UpdateUserModeRequest();
			request.userMode = (UserMode) userMode.DeepClone();
			if (urlEncode)
			{
				request.userMode.note = HttpUtility.UrlEncode(request.userMode.note);
			}
            SendMessage(request);
		}

		/// <summary>
		/// A null address is ignored. A clone is sent, and with urlEncode set both addressString
		/// and label are encoded; the log shows the raw addressString.
		/// </summary>
		public static void RequestAddUserAddress(UserAddress userAddress, Boolean urlEncode)
		{
			if (userAddress == null)
			{
				return;
			}

			APILogger.LoggerInstance.LogDebug("Requesting to add user address[{0}]", userAddress.addressString);
			AddUserAddressRequest request = new AddUserAddressRequest();
			request.userAddress = (UserAddress) userAddress.DeepClone();
			if (urlEncode)
			{
				request.userAddress.addressString = HttpUtility.UrlEncode(request.userAddress.addressString);
				request.userAddress.label = HttpUtility.UrlEncode(request.userAddress.label);
			}
            SendMessage(request);
		}

		/// <summary>
		/// Same clone-and-encode rule as adding an address; only the id is logged.
		/// </summary>
		public static void RequestUpdateUserAddress(UserAddress userAddress, Boolean urlEncode)
		{
			if (userAddress == null)
			{
				return;
			}

			APILogger.LoggerInstance.LogDebug("Requesting to update user address[{0}]", userAddress.id);
			UpdateUserAddressRequest request = new UpdateUserAddressRequest();
			request.userAddress = (UserAddress) userAddress.DeepClone();
			if (urlEncode)
			{
				request.userAddress.addressString = HttpUtility.UrlEncode(request.userAddress.addressString);
				request.userAddress.label = HttpUtility.UrlEncode(request.userAddress.label);
			}
            SendMessage(request);
		}

		public static void RequestActivateUserMode(String modeId)
		{
			APILogger.LoggerInstance.LogDebug("Requesting to activate user mode[{0}]", modeId);
			ActivateUserModeRequest request = new ActivateUserModeRequest();
			request.modeId = modeId;
            SendMessage(request);
		}

		public static void RequestRemoveUserAddress(String addressId)
		{
			APILogger.LoggerInstance.LogDebug("Requesting to remove user address[{0}]", addressId);
			RemoveUserAddressRequest request = new RemoveUserAddressRequest();
			request.userAddressId = addressId;
            SendMessage(request);
		}

		public static void RequestConfigureDeviceForUserMode(String modeId, String deviceState, String addressId)
		{
			APILogger.LoggerInstance.LogDebug("Requesting to configure mode[{0}] with device[{1}]: address[{2}]", modeId, deviceState, addressId);
			ConfigureDeviceForUserModeRequest request = new ConfigureDeviceForUserModeRequest();
			request.modeId = modeId;
			request.deviceState = deviceState;
			request.addressId = addressId;
            SendMessage(request);
		}

		/// <summary>
		/// The password goes into the request but not into the log. networkRegion is sent only when
		/// it has a value, and its Specified flag is set with it; a null leaves the field out.
		/// </summary>
		public static void RequestLogin(String user, String password, Boolean force, int? networkRegion)
		{
			APILogger.LoggerInstance.LogDebug("Requesting login: user[{0}], force[{1}]", user, force);
			LoginRequest request = new LoginRequest();
			request.username = user;
			request.password = password;
			request.forceLogin = force;

			if(networkRegion != null)
			{
				request.networkRegionSpecified = true;
				request.networkRegion = (int)networkRegion;
			}

			SendMessage(request);
		}

		public static void RequestLogoff(Boolean userLogoff, Boolean forced)
		{
			APILogger.LoggerInstance.LogDebug("Requesting logoff: userLogoff[{0}], forced[{1}]", userLogoff, forced);
			LogoffRequest request = new LogoffRequest();
			request.userLogoff = userLogoff;
			request.forceLogoff = forced;
            SendMessage(request);
		}

		/// <summary>
		/// The user name and password are always URL-encoded, whatever the caller passes, while the
		/// URL is sent as given.
		/// </summary>
		public static void RequestPelriNexServerLogin(String url, String user, String password)
		{
			APILogger.LoggerInstance.LogDebug("Requesting pelriNex server login: url[{0}], user[{1}]", url, user);
			PelriNexPortalLoginRequest request = new PelriNexPortalLoginRequest();
			request.URL = url;
			request.username = HttpUtility.UrlEncode(user);
			request.password = HttpUtility.UrlEncode(password);
            SendMessage(request);
		}

		public static void RequestPelriNexServerLogoff()
		{
			APILogger.LoggerInstance.LogDebug("Requesting pelriNex server logoff");
			PelriNexPortalLogoutRequest request = new PelriNexPortalLogoutRequest();
            SendMessage(request);
		}

		public static void RequestPelriNexServerLists()
		{
			APILogger.LoggerInstance.LogDebug("Requesting pelriNex server data lists");
			GetPelriNexPortalListsRequest request = new GetPelriNexPortalListsRequest();
            SendMessage(request);
		}

		/// <summary>
		/// Mute and unmute both set audio to true with its Specified flag; only the request type
		/// tells them apart.
		/// </summary>
		public static void RequestAudioMute()
		{
			APILogger.LoggerInstance.LogDebug("Requesting to mute audio");
			MuteMediaRequest request = new MuteMediaRequest();
			request.audioSpecified = true;
			request.audio = true;
            SendMessage(request);
		}

		public static void RequestAudioUnmute()
		{
			APILogger.LoggerInstance.LogDebug("Requesting to unmute audio");
			UnMuteMediaRequest request = new UnMuteMediaRequest();
			request.audioSpecified = true;
			request.audio = true;
            SendMessage(request);
		}

		public static void RequestAudioDevices()
		{
			APILogger.LoggerInstance.LogDebug("Requesting audio devices");
			GetAudioDevicesRequest request = new GetAudioDevicesRequest();
            SendMessage(request);
		}

		public static void RequestStartReceiveClarityTest()
		{
			APILogger.LoggerInstance.LogDebug("Requesting to start the receive clarity test");
			StartReceiveClarityTestRequest request = new StartReceiveClarityTestRequest();
            SendMessage(request);
		}

		public static void RequestEndMonitorMicrophoneLevel()
		{
			APILogger.LoggerInstance.LogDebug("Requesting to end monitoring of the microphone level");
			EndMonitorMicrophoneLevelRequest request = new EndMonitorMicrophoneLevelRequest();
            SendMessage(request);
		}

		public static void RequestStartMonitorMicrophoneLevel()
		{
			APILogger.LoggerInstance.LogDebug("Requesting to start monitoring of the microphone level");
			StartMonitorMicrophoneLevelRequest request = new StartMonitorMicrophoneLevelRequest();
            SendMessage(request);
		}

		public static void RequestAudioTuningWizardCompleted()
		{
			APILogger.LoggerInstance.LogDebug("Requesting to complete audio tuning");
			AudioTuningWizardCompletedRequest request = new AudioTuningWizardCompletedRequest();
            SendMessage(request);
		}

		public static void RequestStartPlaybackTest()
		{
			APILogger.LoggerInstance.LogDebug("Requesting to start the audio playback test");
			StartPlaybackTestRequest request = new StartPlaybackTestRequest();
            SendMessage(request);
		}

		public static void RequestEndPlaybackTest()
		{
			APILogger.LoggerInstance.LogDebug("Requesting to end the audio playback test");
			EndPlaybackTestRequest request = new EndPlaybackTestRequest();
            SendMessage(request);
		}

		/// <summary>
		/// Volume is passed through without any range check.
		/// </summary>
		public static void RequestSetVolume(String deviceName, AudioDeviceType.TYPE deviceType, Int32 volume, String requestor)
		{
			APILogger.LoggerInstance.LogDebug("Requesting to set the volue of device: name[{0}], type[{1}], volume[{2}], requestor[{3}]", deviceName, deviceType, volume, requestor);
			SetVolumeRequest request = new SetVolumeRequest();
			request.deviceName = deviceName;
			request.deviceType = deviceType;
			request.volume = volume;
			request.requestorName = requestor;
            SendMessage(request);
		}

		public static void RequestStartBackgroundNoiseTest()
		{
			APILogger.LoggerInstance.LogDebug("Requesting to start the audio background noise test");
			StartBackgroundNoiseTestRequest request = new StartBackgroundNoiseTestRequest();
            SendMessage(request);
		}
        /// <summary>
        /// Builds one query string from the media types. For example, AUDIO then VIDEO gives
        /// "audioMediaMetrics/txMetrics | audioMediaMetrics/sessionMetrics |
        /// audioMediaMetrics/rxMetrics|videoMediaMetrics|", ending with a pipe. Other types add
        /// nothing, and an empty array gives an empty query. A repeated type adds its text twice.
        /// </summary>
        public static void RequestSessionMediaMetrics(Int32 nConnectionId, Int32 nSessionID, MediaType.TYPE[] eMediaTypes)
        {

            APILogger.LoggerInstance.LogDebug("Requesting Current Audio Media Metrics ");
            GetCurrentSessionMediaMetricsRequest request = new GetCurrentSessionMediaMetricsRequest();
            request.connectionId = nConnectionId;
            request.sessionId = nSessionID;

           
            System.Text.StringBuilder strMediaTypeBuilder = new System.Text.StringBuilder();
            foreach (MediaType.TYPE entry in eMediaTypes)
            {
                if (entry == MediaType.TYPE.AUDIO)
                {
                    strMediaTypeBuilder.Append("audioMediaMetrics/txMetrics | audioMediaMetrics/sessionMetrics | audioMediaMetrics/rxMetrics|");
                }
                else if (entry == MediaType.TYPE.VIDEO)
                {
                    strMediaTypeBuilder.Append("videoMediaMetrics|");
                }
            }
            request.XPathQuery = strMediaTypeBuilder.ToString();

            SendMessage(request);
        }
        /// <summary>
        /// Sends both flags as given, without logging.
        /// </summary>
        public static void RequestStartSignalCapabilitiesMonitor(Boolean audioEnabled, Boolean videoEnabled)
        {
            StartSignalCapabilitiesMonitorRequest request = new StartSignalCapabilitiesMonitorRequest();
            request.audioEnabled = audioEnabled;
            request.videoEnabled = videoEnabled;
            SendMessage(request);
        }

        public static void RequestEndSignalCapabilitiesMonitor()
        {
            EndSignalCapabilitiesMonitorRequest request = new EndSignalCapabilitiesMonitorRequest();
            SendMessage(request);
        }

		/// <summary>
		/// Frequency and query are sent exactly as given; the log joins them into one string
		/// instead of using format arguments.
		/// </summary>
		public static void RequestStartMetricMonitor(MetricSubFrequency.TYPE eFrequency, String sXPathQuery)
        {
            APILogger.LoggerInstance.LogDebug("Requesting Start Audio Media Metrics Subscription Freq:" + eFrequency.ToString() + " Query:" + sXPathQuery);
			StartMetricMonitorRequest request = new StartMetricMonitorRequest();
            request.eventFrequency = eFrequency;
            request.XPathQuery = sXPathQuery;

			SendMessage(request);
		}

		public static void RequestEndMetricMonitor(MetricSubFrequency.TYPE eFrequency, String sXPathQuery)
        {
            APILogger.LoggerInstance.LogDebug("Requesting End Audio Media Metrics Subscription Freq:" + eFrequency.ToString() + " Query:" + sXPathQuery);
			EndMetricMonitorRequest request = new EndMetricMonitorRequest();
            request.eventFrequency =eFrequency;
            request.XPathQuery = sXPathQuery;

			SendMessage(request);
		}

		/// <summary>
		/// bContinuousPlay is sent as repeat. deviceID is always -1 here and in StopAudioFile, so
		/// neither call lets the caller pick a device.
		/// </summary>
		public static void PlayAudioFile(String sFileName, Boolean bPlayLocal, Boolean bMixLocal, Boolean bPlayRemote, Boolean bMixRemote, Boolean bContinuousPlay)
		{
			PlayAudioFileRequest request = new PlayAudioFileRequest();
			request.fileName = sFileName;
			request.playLocal = bPlayLocal;
			request.mixLocal = bMixLocal;
			request.playRemote = bPlayRemote;
			request.mixRemote = bMixRemote;
			request.repeat = bContinuousPlay;
			request.deviceID = -1;
			SendMessage(request);
		}

		public static void StopAudioFile()
		{
			StopAudioFileRequest request = new StopAudioFileRequest();
			request.deviceID = -1;
			SendMessage(request);
		}

		public static void RequestSessionData()
		{
			APILogger.LoggerInstance.LogDebug("Requesting session data");
			CallSessionInfoListRequest request = new CallSessionInfoListRequest();
            SendMessage(request);
		}

		public static void RequestAcceptSession(Int32 connectionId)
		{
			APILogger.LoggerInstance.LogDebug("Requesting to accept (answer) session[{0}]", connectionId);
			AcceptSessionRequest request = new AcceptSessionRequest();
			request.connectionId = connectionId;
            SendMessage(request);
		}

		public static void RequestSessionUnhold(Int32 connectionId)
		{
			APILogger.LoggerInstance.LogDebug("Requesting to unhold session[{0}]", connectionId);
			UnholdSessionRequest request = new UnholdSessionRequest();
			request.connectionId = connectionId;
            SendMessage(request);
		}

		public static void RequestSessionHold(Int32 connectionId)
		{
			APILogger.LoggerInstance.LogDebug("Requesting to hold session[{0}]", connectionId);
			HoldSessionRequest request = new HoldSessionRequest();
			request.connectionId = connectionId;
            SendMessage(request);
		}

		public static void RequestDenySession(Int32 connectionId, Int32 denialCode)
		{
			APILogger.LoggerInstance.LogDebug("Requesting to deny[{0}] session[{1}]", denialCode, connectionId);
			DenySessionRequest request = new DenySessionRequest();
			request.denialCode = denialCode;
			request.connectionId = connectionId;
            SendMessage(request);
		}

		public static void RequestEndSession(Int32 connectionId)
		{
			APILogger.LoggerInstance.LogDebug("Requesting to end session[{0}]", connectionId);
			EndSessionRequest request = new EndSessionRequest();
			request.connectionId = connectionId;
            SendMessage(request);
		}

		/// <summary>
		/// Transfers to a dialed target on the given line. Dialing rules are always switched on,
		/// with their Specified flag. The overload that takes two connection ids leaves both target
		/// and dialing-rule fields unset.
		/// </summary>
		public static void RequestSessionTransfer(Int32 connectionIdSource, String target, Int32 lineAppearanceId)
		{
			APILogger.LoggerInstance.LogDebug("Requesting transfer of session[{0}] to target[{1}] at line[{2}], ", connectionIdSource, target, lineAppearanceId);
			TransferSessionRequest request = new TransferSessionRequest();
			request.connectionId = connectionIdSource;
			request.transferTarget = target;
			request.applyDialingRules = true;
			request.applyDialingRulesSpecified = true;
			request.lineAppearanceId = lineAppearanceId;
            SendMessage(request);
		}

		/// <summary>
		/// Transfers to another existing connection. Setting transferTargetConnectionIdSpecified
		/// makes the serializer include the target id.
		/// </summary>
		public static void RequestSessionTransfer(Int32 connectionIdSource, Int32 connectionIdTarget)
		{
			APILogger.LoggerInstance.LogDebug("Requesting transfer of session[{0}] to session[{1}]", connectionIdSource, connectionIdTarget);
			TransferSessionRequest request = new TransferSessionRequest();
			request.connectionId = connectionIdSource;
			request.transferTargetConnectionIdSpecified = true;
			request.transferTargetConnectionId = connectionIdTarget;
			SendMessage(request);
		}

		public static void RequestCreateConference(Int32 lineAppearanceId)
		{
			APILogger.LoggerInstance.LogDebug("Requesting to create a conference on line[{0}]", lineAppearanceId);
			CreateConferenceRequest request = new CreateConferenceRequest();
			request.lineAppearanceId = lineAppearanceId;
            SendMessage(request);
		}

		public static void RequestMovingSessionToConference(Int32 connectionId, Int32 conferenceId)
		{
			APILogger.LoggerInstance.LogDebug("Requesting to move session[{0}] to conference[{1}]", connectionId, conferenceId);
			MoveSessionToConferenceRequest request = new MoveSessionToConferenceRequest();
			request.conferenceId = conferenceId;
			request.connectionId = connectionId;
            SendMessage(request);
		}

		public static void RequestEndConference(Int32 conferenceId)
		{
			APILogger.LoggerInstance.LogDebug("Requesting to end conference[{0}]", conferenceId);
			EndConferenceRequest request = new EndConferenceRequest();
			request.conferenceId = conferenceId;
            SendMessage(request);
		}

		public static void RequestConferenceHold(Int32 conferenceId)
		{
			APILogger.LoggerInstance.LogDebug("Requesting to hold conference[{0}]", conferenceId);
			ConferenceHoldRequest request = new ConferenceHoldRequest();
			request.conferenceId = conferenceId;
            SendMessage(request);
		}

		public static void RequestConferenceUnhold(Int32 conferenceId)
		{
			APILogger.LoggerInstance.LogDebug("Requesting to unhold conference[{0}]", conferenceId);
			ConferenceUnholdRequest request = new ConferenceUnholdRequest();
			request.conferenceId = conferenceId;
            SendMessage(request);
		}

		/// <summary>
		/// One request type covers both states; muteState carries the caller's choice.
		/// </summary>
		public static void RequestConferenceMute(Int32 conferenceId, Boolean mute)
		{
			APILogger.LoggerInstance.LogDebug("Requesting to {0} conference[{1}]", mute ? "mute" : "unmute", conferenceId);
			MuteConferenceRequest request = new MuteConferenceRequest();
			request.conferenceId = conferenceId;
			request.muteState = mute;
            SendMessage(request);
		}

		public static void RequestConferenceSecure(Int32 conferenceId, Boolean secure)
		{
			APILogger.LoggerInstance.LogDebug("Requesting to {0} conference[{1}]", secure ? "lock" : "unlock", conferenceId);
			SecureConferenceRequest request = new SecureConferenceRequest();
			request.conferenceId = conferenceId;
			request.state = secure;
            SendMessage(request);
		}

		/// <summary>
		/// The name is always URL-encoded before sending; the log shows it raw.
		/// </summary>
		public static void RequestConferenceRename(Int32 conferenceId, String name)
		{
			APILogger.LoggerInstance.LogDebug("Requesting to rename conference[{0}] to [{1}]", conferenceId, name);
			RenameConferenceRequest request = new RenameConferenceRequest();
			request.conferenceId = conferenceId;
			request.name = HttpUtility.UrlEncode(name);
            SendMessage(request);
		}

		public static void RequestJoinSession(Int32 connectionId)
		{
			APILogger.LoggerInstance.LogDebug("Requesting to join (bridge onto) session[{0}]", connectionId);
			JoinSessionRequest request = new JoinSessionRequest();
			request.connectionId = connectionId;
            SendMessage(request);
		}

		/// <summary>
		/// The participant is identified only by participantId. connectionId is fixed at -1 and
		/// endSession at false.
		/// </summary>
		public static void RequestDropParticipant(Int32 conferenceId, String participantId)
		{
			APILogger.LoggerInstance.LogDebug("Requesting to drop user from conference[{0}]", conferenceId);
			DropParticipantRequest request = new DropParticipantRequest();
			request.conferenceId = conferenceId;
			request.connectionId = -1;
			request.endSession = false;
			request.participantId = participantId;
            SendMessage(request);
		}

		/// <summary>
		/// The name is always URL-encoded, the same as for a conference rename.
		/// </summary>
		public static void RequestRenameParticipant(Int32 conferenceId, String participandId, String name)
		{
			APILogger.LoggerInstance.LogDebug("Requesting to rename conference participant");
			RenameParticipantRequest request = new RenameParticipantRequest();
			request.conferenceId = conferenceId;
			request.participantId = participandId;
			request.name = HttpUtility.UrlEncode(name);
            SendMessage(request);
		}

		public static void RequestMuteParticipant(Int32 conferenceId, String participandId, Boolean mute)
		{
			APILogger.LoggerInstance.LogDebug("Requesting to {0} conference participant", mute ? "mute" : "unmute");
			MuteParticipantRequest request = new MuteParticipantRequest();
			request.conferenceId = conferenceId;
			request.participantId = participandId;
			request.muteState = mute;
            SendMessage(request);
		}

		public static void RequestHoldParticipant(Int32 conferenceId, String participandId, Boolean hold)
		{
			APILogger.LoggerInstance.LogDebug("Requesting to {0} conference participant", hold ? "hold" : "unhold");
			HoldParticipantRequest request = new HoldParticipantRequest();
			request.conferenceId = conferenceId;
			request.participantId = participandId;
			request.holdState = hold;
            SendMessage(request);
		}

		public static void RequestAddParticipant(Int32 conferenceId, String address)
		{
			APILogger.LoggerInstance.LogDebug("Requesting to add a participant to conference[{0}]", conferenceId);
			AddParticipantRequest request = new AddParticipantRequest();
			request.conferenceId = conferenceId;
			request.phoneNumber = address;
            SendMessage(request);
		}

		public static void RequestACL()
		{
			APILogger.LoggerInstance.LogDebug("Requesting ACL");
			GetACLListRequest request = new GetACLListRequest();
            SendMessage(request);
		}

		/// <summary>
		/// The entry is sent as given, and its accessName is also copied into action. The log reads
		/// entry.id first, so entry must not be null.
		/// </summary>
		public static void RequestUpdateACLEntry(UserACLEntry entry)
		{
			APILogger.LoggerInstance.LogDebug("Requesting to update ACL Entry[{0}]", entry.id);
			UpdateACLEntryRequest request = new UpdateACLEntryRequest();
			request.acl = entry;
			request.action = entry.accessName;
            SendMessage(request);
		}

		public static void RequestRemoveACLEntry(String userId, String userURI)
		{
			APILogger.LoggerInstance.LogDebug("Requesting to remove ACL Entry[{0}, {1}]", userId, userURI);
			RemoveACLEntryRequest request = new RemoveACLEntryRequest();
			request.watcherId = userId;
			request.watcherURI = userURI;
            SendMessage(request);
		}

		/// <summary>
		/// Copies watcher id, watcher URI, accessName and accessLevel out of the entry rather than
		/// sending the entry itself.
		/// </summary>
		public static void RequestAddACLEntry(UserACLEntry entry)
		{
			APILogger.LoggerInstance.LogDebug("Requesting to update ACL Entry[{0}]", entry.watcherUserId);
			AddACLEntryRequest request = new AddACLEntryRequest();
			request.watcherId = entry.watcherUserId;
			request.watcherURI = entry.watcherUserURI;
			request.action = entry.accessName;
			request.level = entry.accessLevel;
            SendMessage(request);
		}

		/// <summary>
		/// A null person is ignored. The person is cloned and its note and systemMessage are always
		/// URL-encoded. The devices array goes into the request uncloned. expiration is set to
		/// "43200" only when logoff is true and is otherwise left at its default.
		/// </summary>
		public static void RequestPublishPresence(PersonPresence person, DevicePresence[] devices, Boolean logoff)
		{
			if (person == null)
			{
				return;
			}
			
			APILogger.LoggerInstance.LogDebug("Requesting to publish presence: status[{0}], note[{1}]", person.status, person.note);
			PublishUserPresenceRequest request = new PublishUserPresenceRequest();
			request.person = (PersonPresence) person.DeepClone();
			request.person.note =  HttpUtility.UrlEncode(request.person.note);
			request.person.systemMessage = HttpUtility.UrlEncode(request.person.systemMessage);
			request.device = devices;
			if (logoff)
			{
				request.expiration = "43200";
			}
			SendMessage(request);
		}
        /// <summary>
        /// Same copy rule as the contact details list: a null list leaves userIds unset, otherwise
        /// the ids are copied in order into a new array.
        /// </summary>
        public static void RequestSubscribePresence(List<String> userIds, String identifier, String level )
        {
            APILogger.LoggerInstance.LogDebug("Requesting presence subscribe for identifier {0}", identifier);
            SubscribePresenceRequest request = new SubscribePresenceRequest();
            request.identifier = identifier;
            request.level = level;
            if (userIds != null)
            {
                request.userIds = new String[userIds.Count];
                for (Int32 i = 0; i < request.userIds.Length; ++i)
                {
                    request.userIds[i] = userIds[i];
                }
            }
            SendMessage(request);
        }
        public static void RequestUnsubscribePresence(String identifier)
        {
            APILogger.LoggerInstance.LogDebug("Requesting presence unsubscribe for identifier {0}", identifier);
            UnsubscribePresenceRequest request = new UnsubscribePresenceRequest();
            request.identifier = identifier;
            SendMessage(request);
        }
        public static void RequestSetLocalUserPresence(PresenceData presData)
        {
            SetLocalUserPresenceRequest request = new SetLocalUserPresenceRequest();
            request.presence = presData;
            SendMessage(request);
        }

		/// <summary>
		/// Every value from NUM_0 to NUM_POUND, compared by enum value, is logged as NUM_? so
		/// dialed digits never reach the log. Other buttons are logged by name. Each call sends a
		/// one-element button array.
		/// </summary>
		public static void RequestButtonPress(Button.TYPE type)
		{
			if ((type >= Button.TYPE.NUM_0 && type <= Button.TYPE.NUM_POUND))
			{
				APILogger.LoggerInstance.LogDebug("Requesting to press button[NUM_?]");
			}
			else
			{
				APILogger.LoggerInstance.LogDebug("Requesting to press button[{0}]", type);
			}
			PressButtonRequest request = new PressButtonRequest();
			request.button = new Button.TYPE[1];
			request.button[0] = type;
            SendMessage(request);
		}

		public static void RequestApplyDialingRules(String number)
		{
			APILogger.LoggerInstance.LogDebug("Requesting to apply dialing rules to number[{0}]", number);
			ApplyDialingRulesRequest request = new ApplyDialingRulesRequest();
			request.number = number;
            SendMessage(request);
		}

		/// <summary>
		/// A null eventData leaves the field at its default; a non-null array is sent by reference.
		/// </summary>
		public static void RequestThrowCustomEvent(String eventName, Property[] eventData)
		{
			APILogger.LoggerInstance.LogDebug("Requesting to throw custom event[{0}]", eventName);
			ThrowCustomEventRequest request = new ThrowCustomEventRequest();
			request.eventName = eventName;
			if (eventData != null)
			{
				request.eventData = eventData;
			}
			SendMessage(request);
		}

        /// <summary>
        /// Passes the empty string for server, directory and file, and forwards the group.
        /// </summary>
        public static void RequestDhcpDiscovery(int? group)
        {
            RequestDhcpDiscovery("","","",group);
        }
        
        public static void RequestDhcpDiscovery(String server, String serverDirectory, String serverFile, int? group)
        {
            APILogger.LoggerInstance.LogDebug("Requesting DHCP discovery");
            DhcpDiscoveryRequest request = new DhcpDiscoveryRequest();
            request.server = server;
            request.serverDirectory = serverDirectory;
            request.serverFile = serverFile;
            // The group and its Specified flag are set only when a value is given, so a null group
            // is left out of the message.
            if (group.HasValue)
            {
                request.groupSpecified = true;
                request.group = group.Value;
            }
            SendMessage(request);
        }

        public static void RequestSearchDirectoryList()
        {
            APILogger.LoggerInstance.LogDebug("Requesting the search directory list");
            GetSearchDirectoryListRequest request = new GetSearchDirectoryListRequest();
            SendMessage(request);
        }

        public static void RequestSearchDirectory()
        {
            APILogger.LoggerInstance.LogDebug("Requesting the search directory");
            GetSearchDirectoryRequest request = new GetSearchDirectoryRequest();
            SendMessage(request);
        }

        public static void RequestChangeSearchDirectory(SearchDirectory searchDirectory)
        {
            APILogger.LoggerInstance.LogDebug("Requesting to change the search directory");
            ChangeSearchDirectoryRequest request = new ChangeSearchDirectoryRequest();
            request.searchDir = searchDirectory;
            SendMessage(request);
        }
        public static void RequestGetLoggerSettings()
        {
            APILogger.LoggerInstance.LogDebug("Requesting the logger settings list");
            GetLoggerSettingsRequest request = new GetLoggerSettingsRequest();
            SendMessage(request);
        }

        public static void RequestSetLoggerSettings(LoggerSettings[] loggerSettings)
        {
            APILogger.LoggerInstance.LogDebug("Requesting to set logger settings");
            SetLoggerSettingsRequest request = new SetLoggerSettingsRequest();
            request.loggerSettings = loggerSettings;
            SendMessage(request);
        }

        /// <summary>
        /// Also called from OnReceivedMessage right after a successful registration, with the local
        /// logger's settings.
        /// </summary>
        public static void RequestRegisterLogger(LoggerSettings loggerSetting)
        {
            APILogger.LoggerInstance.LogDebug("Requesting to set logger settings");
            RegisterLoggerRequest request = new RegisterLoggerRequest();
            request.loggerSettings = loggerSetting;
            SendMessage(request);
        }

        public static void RequestCreateInstantMessageSession(String remoteUser)
        {
            CreateInstantMessageSessionRequest request = new CreateInstantMessageSessionRequest();
            request.to = remoteUser;
            SendMessage(request);
        }

        /// <summary>
        /// Returns without sending only when both arguments are null or empty. Otherwise only
        /// sessionId goes into the request; for example, remoteUser "x" with a null sessionId still
        /// sends a request whose sessionId is null.
        /// </summary>
        public static void RequestEndInstantMessageSession(String remoteUser, String sessionId)
        {
            if (String.IsNullOrEmpty(sessionId) && String.IsNullOrEmpty(remoteUser))
            {
                return;
            }

            EndInstantMessageSessionRequest request = new EndInstantMessageSessionRequest();
            request.sessionId = sessionId;
            SendMessage(request);
        }

        public static void RequestSendInstantMessage(InstantMessage message)
        {
            SendInstantMessageRequest request = new SendInstantMessageRequest();
            request.message = message;
            SendMessage(request);
        }

        public static void RequestSetInstantMessageSessionState(InstantMessageSessionState.TYPE state, String sessionId, String from)
        {
            SetInstantMessageSessionStateRequest request = new SetInstantMessageSessionStateRequest();
            request.from = from;
            request.sessionId = sessionId;
            request.sessionState = state;
            SendMessage(request);
        }

        public static void RequestGetVideoCameraInfo()
        {
            APILogger.LoggerInstance.LogDebug("Requesting the Video Camera Information");
            GetVideoCameraInfoRequest request = new GetVideoCameraInfoRequest();
            SendMessage(request);
        }

        /// <summary>
        /// The log line is always written, but a null or empty type list sends nothing. Because of
        /// params, a call with no arguments counts as empty.
        /// </summary>
        public static void RequestMediaCapabilities(params MediaType.TYPE[] mediaTypes)
        {
            APILogger.LoggerInstance.LogDebug("Requesting the RequestMediaCapabilities");
            if (mediaTypes != null && mediaTypes.Length > 0)
            {
                GetMediaCapabilitiesRequest request = new GetMediaCapabilitiesRequest();
                request.mediaType = mediaTypes;
                SendMessage(request);
            }
        }

        /// <summary>
        /// Acquire and release use the same request; the flag alone picks the action, and the
        /// branch only chooses the log text.
        /// </summary>
        public static void RequestSetCameraAcquireMode(Boolean acquireCamera)
        {
            if (acquireCamera)
            {
                APILogger.LoggerInstance.LogDebug("Request to acquire the camera");
            }
            else
            {
                APILogger.LoggerInstance.LogDebug("Request to release the camera");
            }
            SetCameraAcquireModeRequest request = new SetCameraAcquireModeRequest();
            request.acquireCamera = acquireCamera;
            SendMessage(request);
        }

	}// end class APIInterface
}// end namespace
