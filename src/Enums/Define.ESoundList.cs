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
    }
}
