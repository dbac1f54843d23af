/*
 * Counts how many of the keys Ach_1 through Ach_N exist in PlayerPrefs, where N is the stored
 * MaxAch. It shows that share as a rounded whole percentage in this object's Text.
 */
using Boo.Lang.Runtime;
using System;

public class GetAchievementsPerc : UnityEngine.MonoBehaviour
{
	public int MaxAch;
	public int Achieved;
	public float Percentage;
	public int i;
	public virtual void Start()
	{
		MaxAch = UnityEngine.PlayerPrefs.GetInt("MaxAch");
		i = 1;
		for (; i <= MaxAch; i++)
		{
			if (UnityEngine.PlayerPrefs.HasKey(RuntimeServices.op_Addition("Ach_", Convert.ToString(i))))
			{
				Achieved++;
			}
		}
		// Multiplying by 1f first keeps the division from truncating; for example, 7 of 20 gives
		// 0.35 * 100 = 35.
		Percentage = UnityEngine.Mathf.Round(Achieved * 1f / MaxAch * 100);
		((UnityEngine.UI.Text)GetComponent(typeof(UnityEngine.UI.Text))).text = RuntimeServices.op_Addition(Convert.ToString(Percentage), "%");
	}
	public virtual void Main()
	{
	}
}
