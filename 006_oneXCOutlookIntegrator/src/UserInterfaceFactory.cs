namespace oneXCOutlookIntegrator
{
    /// <summary>
    /// This factory creates a user interface, as specified.
    /// </summary>
    class UserInterfaceFactory
    {
        public enum UserInterfaceType { WPF = 0, WinForms = 1 };

        /// <summary>
        /// Call this method to get a user interface of the given type
        /// </summary>
        /// <param name="type">the kind of user interface to create</param>
        /// <returns>the new user interface, or null if the type is not supported</returns>
        public static AbstractUserInterface GetUserInterface(UserInterfaceType type)
        {
            AbstractUserInterface ui = null;

            switch (type)
            { 
                case UserInterfaceType.WPF:
                    ui = new WPFUserInterface();
                    break;
                default:
                    ui = null;
                    break;
            }

            return ui;
        }
    }
}
