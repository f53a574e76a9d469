namespace GooglePlayGames.BasicApi
{
	/// <summary>
	/// One listener gets the results of loads, saves and slot conflicts.
	/// </summary>
	public interface OnStateLoadedListener
	{
        /// <summary>
        /// This method is called in response to a state load operation.</summary>
        /// <param name="success">
        /// False if the load failed.</param>
        /// <param name="slot">
        /// The caller-supplied state slot.</param>
        /// <param name="data">
        /// The data received for the slot.</param>
		void OnStateLoaded(bool success, int slot, byte[] data);

        /// <summary>
        /// Called when local and server data of a slot conflict.</summary>
        /// <returns>
        /// The data to resolve the conflict.</returns>
		byte[] OnStateConflict(int slot, byte[] localData, byte[] serverData);
		/// <summary>
		/// Reports whether saving the given slot worked.
		/// </summary>
		void OnStateSaved(bool success, int slot);
	}
}
