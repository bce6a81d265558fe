/*
 * Material item row with code, count, add time and delete flag.
 */
using System;

namespace ServerNet.MsSql
{
  public class CTblMaterialItemData
  {
    public long user_pk;
    public long item_pk;
    public int item_code;
    public short itemcount;
    public DateTime addtime;
    public sbyte delete;
  }
}
