namespace Common
{
    public partial class Define
    {
        /// <summary>
        /// UI sound ids for FModManager.PlaySoundUI, as the other formation windows play them by
        /// number: 6016 on taking a soldier out, 6022 on buttons, 6015 on placing a soldier.
        /// </summary>
        public enum ESoundList
        {
            ButtonClick1 = 6016,
            ButtonClick2 = 6022,
            ButtonClick3 = 6015,
        }

        /// <summary>
        /// Index into WarfaceWeapon of the siege weapon slot count the siege formation adds to its
        /// nine soldier slots (8, one per weapon place of a side).
        /// </summary>
        public enum eWarfareWeapon
        {
            OnlyMove = 0,
        }

        /// <summary>
        /// Anchor set of the siege formation: the soldiers' places and the weapons' places.
        /// </summary>
        public enum eAnchorType
        {
            Default,
            Weapon,
        }

        /// <summary>
        /// Side of a siege formation area.
        /// </summary>
        public enum eAreaType
        {
            Ally,
            Enemy,
        }
    }
}
