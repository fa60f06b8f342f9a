using IxneVia.BL.Interfaces.Enums;

namespace ODKv2API
{
    /// <summary>
    /// The <b>ixnevia.store.login</b> object 
    /// </summary>
    /// See <see cref="IIxneviaODK2"/>
    public interface IStoreLoginApi
    {
        /// <summary>
        /// Login state, profile and connection events.
        /// </summary>
        event System.EventHandler onLoginStateChanged;
        event System.EventHandler onUserProfileChanged;
        event System.EventHandler onLoginConnectionError;

        /// <summary>
        /// Starts login through the chosen social network.
        /// </summary>
        void performSocialLogin(eSocialNetwork network, JSFunctionDescriptor callback);
        /// <summary>
        /// Two overloads; the second adds optional extra data and makes the callback optional.
        /// </summary>
        void performIxneviaLogin(string usernameOrEmail, string password, JSFunctionDescriptor callback);
        /// <summary>
        /// extra is passed through untyped.
        /// </summary>
        void performIxneviaLogin(string usernameOrEmail, string password, System.Object extra = null, JSFunctionDescriptor callback = null);

        /// <summary>
        /// Sets provided token as login  
        /// </summary>
        /// <param name="token"></param>
        /// <param name="callback"></param>
        void setToken(string token, JSFunctionDescriptor callback);

        /// <summary>
        /// Gets the relevant json of the current user details
        /// </summary>
        /// <param name="callback">Called after the process completes. Will contain the relevant json.</param>
        void getCurrentUser(JSFunctionDescriptor callback);

        /// <summary>
        /// Gets the id of the current user
        /// </summary>
        /// <param name="callback">Called after the process completes. Will contain the id.</param>
        void getLastLoggedInUserId(JSFunctionDescriptor callback);

        /// <summary>
        /// perform login attempt
        /// </summary>
        /// <param name="usernameOrEmail"></param>
        /// <param name="password"></param>
        void login(string usernameOrEmail, string password, JSFunctionDescriptor callback = null);
        /// <summary>
        /// Reports an existing session. The password is passed already encrypted.
        /// </summary>
        void notifyActiveLoginSession(string login, string username, string encryptedPassword, string token, JSFunctionDescriptor callback = null);

        /// <summary>
        /// The callback is optional.
        /// </summary>
        void logout(JSFunctionDescriptor callback = null);

        /// <summary>
        /// trigger UI to open the user's profile editor
        /// </summary>
        void openProfileEditor();

        /// <summary>
        /// Cancels a pending account deletion.
        /// </summary>
        void cancelAccountDeletion(JSFunctionDescriptor callback);
    }
}
