namespace Common
{
    /// <summary>
    /// 타운에존재하는 공성전 병사인지, 주둔 병사인지.
    /// </summary>
    public enum eTownUnitType
    {
        /// <summary>
        /// Siege is 0, so a default field means a siege unit.
        /// </summary>
        Siege,      //공성병
        Garrison    //주둔병
    }
}
