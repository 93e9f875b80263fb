/*
 * Scores a password's strength from its length and character classes, returning a PasswordScore
 * and storing an improvement hint in static state that Hint reads. Each call with a non-null
 * password overwrites that hint, so read Hint right after CheckStrength.
 */
using System.Text.RegularExpressions;

namespace CalneFen
{
	public enum PasswordScore
	{
		Blank,
		VeryWeak,
		Weak,
		Medium,
		Strong,
		VeryStrong
	}

	 
	public class PasswordAdvisor
	{
		private static PasswordHint _hint;

		public static PasswordHint Hint { get { return _hint; } }

		public static PasswordScore CheckStrength(string password)
		{
			var score = 0;

			bool conditionDigit = false;
			bool conditionLowercaseUpperCase = false;
			bool ConditionNonAlpha = false;

			if (password != null)
			{
				
				//Blank: The field is empty (0 characters entered) 
				if (password.Length < 1)
				{
					_hint = PasswordHint.IncreaseLength;
					return PasswordScore.Blank;
				}
				//Very Weak: Less than 4 characters entered 
				if (password.Length < 4)
				{
					_hint = PasswordHint.IncreaseLength;
					return PasswordScore.VeryWeak;
				}
				// Lengths 4 to 7 still earn one point, the same as lengths 8 or 9, so length adds
				// either 1 or 2 points.
				if (password.Length < 8)
				{
					_hint = PasswordHint.IncreaseLength;
					score++;
				}
				
				//8+ and 10+ characters 
				if (password.Length >= 8)
					score++;
				if (password.Length >= 10)
					score++;
				//numbers 0-9 
				if (Regex.IsMatch(password, @"\d+"))
				{
					conditionDigit = true;
					score++;
				}
				//both upper and lower case letters (A-Z and a-z) 
				if (Regex.Match(password, @"[a-z]", RegexOptions.ECMAScript).Success &&
					Regex.Match(password, @"[A-Z]", RegexOptions.ECMAScript).Success)
				{
					conditionLowercaseUpperCase =  true;
					score++;
				}
				//non-alpha numeric (punctuation marks) 

				if (Regex.Match(password, @"\W", RegexOptions.ECMAScript).Success)
				{
					ConditionNonAlpha =true;
					score++;
				}


				// Only the first missing trait becomes the hint, checked in this order: digit,
				// mixed case, punctuation, then length.
				if (!conditionDigit)
					_hint = PasswordHint.AddDigit;
				else if (!conditionLowercaseUpperCase)
					_hint = PasswordHint.AddMixedCase;
				else if (!ConditionNonAlpha)
					_hint = PasswordHint.AddCharacter;
				else if (password.Length < 8)
					_hint = PasswordHint.IncreaseLength;
				else if (score >= 4)
					_hint = PasswordHint.Perfect;
				else
					_hint = PasswordHint.None;

						  
				
			
			}

			// The point count maps onto the enum by position, so "abc12345" scores 2 (length 8,
			// digit) and gives Weak. A null password returns Blank and leaves Hint unchanged.
			return (PasswordScore)score;
		}
	}
}
