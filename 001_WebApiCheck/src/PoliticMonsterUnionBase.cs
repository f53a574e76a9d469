/// <summary>
/// PoliticMonsterUnionBase class.
/// </summary>
public class PoliticMonsterUnionBase
{
        /// <summary>
        /// This is a struct held by value, so copying the base copies the delegates and references
        /// in common.
        /// </summary>
        public PoliticMonsterUnionCommon common;
        public IMonsterUnionActionIF action;
}
