using GooglePlayGames.BasicApi;

namespace GooglePlayGames.Native
{
    /// <summary>
    /// Cloud state slots are read and written here. UpdateState uses the same listener type, which
    /// also carries the save and conflict callbacks.
    /// </summary>
    internal interface AppStateClient
    {
        /// <summary>
        /// Load the data in a state slot identified by the slot parameter.
        /// </summary>
        void LoadState(int slot, OnStateLoadedListener listener);

        /// <summary>
        /// Update the data in a state slot identified by the slot parameter.
        /// </summary>
        void UpdateState(int slot, byte[] data, OnStateLoadedListener listener);
    }
}
