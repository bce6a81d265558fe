// Part of the stand-in for the time-of-day sky asset: the sky component, which draws nothing here.
using UnityEngine;

public class TOD_Sky : MonoBehaviour
{
}
