namespace Common
{
    /// <summary>
    /// 타운 오브젝트 ID.
    /// </summary>
    public enum eTownObjID
    {
        ///<summary>
        /// 디폴트 값.
        ///</summary>
        None = -1,

        ///<summary>
        /// 성 보유치. 0
        ///</summary>
        Castle,
        
        ///<summary>
        /// 시장 보유치. 1 => Art쪽이랑 이미 사용했으니 항상 쓰던 순서에 맞게 해둘것. 
        /// 사원, 의회, 연구소, 공방, 명소 순으로 인덱스 올라감.
        ///</summary>
        Market,
        
        ///<summary>
        /// 사원 보유치. 2
        ///</summary>
        Temple,
        
        ///<summary>
        /// 연구소 보유치. 3
        ///</summary>
        Laboratory,
        
        ///<summary>
        /// 공방 보유치. 4
        ///</summary>
        Factory,
        
        ///<summary>
        /// 명소 보유치. 5
        ///</summary>
        Historicsite,

        ///<summary>
        /// 끝. 6
        ///</summary>
        Max,
    }
}
