/*
 * Named version record split into first, second and third integer parts.
 */
namespace ServerNet.MsSql
{
  public class CTblVersion
  {
    public string name;
    public int value_first;
    public int value_second;
    public int value_third;
  }
}
