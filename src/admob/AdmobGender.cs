/*
 * Defines integer gender codes: MALE is 1 and FEMAIL is 2.
 */
namespace admob
{
	using UnityEngine;

	public class AdmobGender
	{
		public static readonly int MALE = 1;
		public static readonly int FEMAIL = 2;
	}
}
