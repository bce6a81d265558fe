/*
 * Mail purposes, numbered from Event at 0 to Tutorial at 3.
 */
namespace Common
{
    public enum eMailPurposeType
    {
        Event,
        Friend,
        Check,
        Tutorial,
    };
};
