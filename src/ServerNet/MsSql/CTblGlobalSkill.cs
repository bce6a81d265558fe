/*
 * Per-user global skill record: four press-skill ints and 64 sbyte codenum fields, grouped as
 * 1–16, then 1001–1007 and 1101–1105, with the same two runs repeated for the 2000s, 3000s and
 * 4000s.
 */
namespace ServerNet.MsSql
{
  /// <summary>
  /// ImplicitFields.AllPublic makes protobuf-net number the public fields in name order, so
  /// renaming, adding or removing a field can shift the numbers of others and break data already
  /// serialized.
  /// </summary>
  [ProtoBuf.ProtoContract(ImplicitFields = ProtoBuf.ImplicitFields.AllPublic)]
  public class CTblGlobalSkill
  {
    public long globalskill_pk;
    public long user_pk;
    public int normal_pressskill1;
    public int normal_pressskill2;
    public int destiny_pressskill1;
    public int destiny_pressskill2;

    /// <summary>
    /// Each code gets one sbyte; the groups here and below differ only in their numeric suffixes.
    /// </summary>
    public sbyte codenum1;
    public sbyte codenum2;
    public sbyte codenum3;
    public sbyte codenum4;
    public sbyte codenum5;
    public sbyte codenum6;
    public sbyte codenum7;
    public sbyte codenum8;
    public sbyte codenum9;
    public sbyte codenum10;
    public sbyte codenum11;
    public sbyte codenum12;
    public sbyte codenum13;
    public sbyte codenum14;
    public sbyte codenum15;
    public sbyte codenum16;

    public sbyte codenum1001;
    public sbyte codenum1002;
    public sbyte codenum1003;
    public sbyte codenum1004;
    public sbyte codenum1005;
    public sbyte codenum1006;
    public sbyte codenum1007;

    public sbyte codenum1101;
    public sbyte codenum1102;
    public sbyte codenum1103;
    public sbyte codenum1104;
    public sbyte codenum1105;

    public sbyte codenum2001;
    public sbyte codenum2002;
    public sbyte codenum2003;
    public sbyte codenum2004;
    public sbyte codenum2005;
    public sbyte codenum2006;
    public sbyte codenum2007;

    public sbyte codenum2101;
    public sbyte codenum2102;
    public sbyte codenum2103;
    public sbyte codenum2104;
    public sbyte codenum2105;

    public sbyte codenum3001;
    public sbyte codenum3002;
    public sbyte codenum3003;
    public sbyte codenum3004;
    public sbyte codenum3005;
    public sbyte codenum3006;
    public sbyte codenum3007;

    public sbyte codenum3101;
    public sbyte codenum3102;
    public sbyte codenum3103;
    public sbyte codenum3104;
    public sbyte codenum3105;

    public sbyte codenum4001;
    public sbyte codenum4002;
    public sbyte codenum4003;
    public sbyte codenum4004;
    public sbyte codenum4005;
    public sbyte codenum4006;
    public sbyte codenum4007;

    public sbyte codenum4101;
    public sbyte codenum4102;
    public sbyte codenum4103;
    public sbyte codenum4104;
    public sbyte codenum4105;
  }
}
