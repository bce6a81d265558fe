using System;

/// <summary>
/// Values are fixed at construction, since every setter is private and only the constructor assigns
/// them.
/// </summary>
public class CShopBase
{
  public CShopBase(int store_index, int cost_type, int cost, int type, long value, int vip_exp)
  {
    Store_Index = store_index;
    Cost_Type = cost_type;
    Cost = cost;
    Type = type;
    Value = value;
    Vip_Exp = vip_exp;
  }

  // 상점 인덱스
  public int Store_Index { get; private set; }

  // 비용 타입
  public int Cost_Type { get; private set; }

  // 비용
  public int Cost { get; private set; }

  // 획득 타입
  public int Type { get; private set; }

  // Value 타입 최대 4007수준 용병코드
  public long Value { get; private set; }

  // 결제 시 증가시키는 VipExp
  public int Vip_Exp { get; private set; }
}
