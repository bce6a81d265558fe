/*
 * Gacha row holding a key, a value and a grade.
 */
namespace ServerNet.MsSql
{
  public class CTblGacha
  {
    public long gacha_pk;
    public int value;
    public int grade;
  }
}
