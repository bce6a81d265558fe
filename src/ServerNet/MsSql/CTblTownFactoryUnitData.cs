/*
 * Factory unit row per town: code and rank, an enchant level, condition flags and start times for
 * enchant and advance, plus unit count and equipped slot.
 */
using System;

namespace ServerNet.MsSql
{
  public class CTblTownFactoryUnitData
  {
    public long town_pk;
    public long townfactoryunit_pk;
    public sbyte factoryunitcode;
    public sbyte rank;
    public sbyte enchant;
    public sbyte enchantcondition;// 강화 진행 유무
    public DateTime enchantstarttime;
    public sbyte advancecondition;//  진행 유무
    public DateTime advancestarttime;
    public sbyte unitcount;
    public sbyte equiped; // 착용중인 장비 위치
  }
}
