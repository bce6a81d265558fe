/*
 * Row of three reward slots, each a type, code and price, plus a main option pair and two sub
 * option pairs, a receipt count, next-change and receipt times, and refresh and bit values.
 */
using System;

namespace ServerNet.MsSql
{
  public class CTblPanter
  {
    public long pk;

    public byte RewardType1;
    public int RewardCode1;
    public int RewardPrice1;

    public byte RewardType2;
    public int RewardCode2;
    public int RewardPrice2;

    public byte RewardType3;
    public int RewardCode3;
    public int RewardPrice3;

    public int RewardMainOp;
    public int RewardMainOpValue;
    public int RewardSubOp1;


    public int RewardSubOpValue1;
    public int RewardSubOp2;
    public int RewardSubOpValue2;

    public byte ReceiptNum;
    public DateTime NextChangeTime;
    public DateTime ReceiptTime;
    public byte Refresh;

    public byte BitGetting;
  }
}
