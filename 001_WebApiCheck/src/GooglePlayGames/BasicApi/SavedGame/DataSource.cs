namespace GooglePlayGames.BasicApi.SavedGame
{
    /**
     * The source from which content should be loaded.
     */
    public enum DataSource
    {
        /**
        * Read the content from the local cache, or from the network if needed.
        */
        ReadCacheOrNetwork = 0,

        /**
         * Read the content from the network.
         */
        ReadNetworkOnly = 1,
    }
}
