/*
 * Abstract MonoBehaviour base declaring the Effect and Hit calls that battle effects implement.
 */
using UnityEngine;

public abstract class IEffect : MonoBehaviour
{
	protected abstract void Effect(int efcID_);

	public abstract void Hit(string TokenID_);
}
