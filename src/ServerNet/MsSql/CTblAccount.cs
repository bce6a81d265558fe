/*
 * Data holder mirroring an account row: identity, key, email, ban state and time, access, country,
 * model and tutorial values.
 */
namespace ServerNet.MsSql
{
  public class CTblAccount
  {
    public long account_pk;
    public string account;
    public string authkey;
    public string email;
    public System.DateTime createtime;
    public byte ban;
    public System.DateTime bantime;
    public byte access;
    public string CountryCode;
    public string ModelName;
    public sbyte AccessType;
    public byte tutorial;
  }
}
