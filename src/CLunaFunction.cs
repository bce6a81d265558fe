/*
 * Evaluates an arithmetic formula string against numeric inputs. FunctionA splits the string into
 * tokens: operators and parentheses become single tokens, the letters a to i become entries of
 * list_ picked through ENUM_Function, and any other run of characters becomes a number literal.
 * Calculation then evaluates the token list in place. It recurses into parentheses and folds * and
 * / before + and -. Each step writes its result into the left operand's slot and blanks the
 * operator and the right operand. Intermediate values stay strings formatted in the current
 * culture.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using System.Globalization;

public class CLunaFunction
{
	static Dictionary<string, int>	tableA;
	static Dictionary<string, int>	tableB;
	static Dictionary<string, int>	tableC;

	public CLunaFunction() {

	}

	public static string FunctionA( string funStr_, params double[] list_ ) {

		List< string > stack = new List< string >();

		for( int i = 0; i < funStr_.Length; ++i ) {
			switch( funStr_[i] ) {
			case '(': case ')':
			case '*': case '+': case '-': case '/':
				stack.Add( funStr_[i].ToString() );
				break;
			case 'a': stack.Add( list_[(int)ENUM_Function.Base].ToString() );
				break;
			case 'b': stack.Add( list_[(int)ENUM_Function.BaseBuff].ToString() );
				break;
			case 'c': stack.Add( list_[(int)ENUM_Function.SkillDamage].ToString() );
				break;
			case 'd': stack.Add( list_[(int)ENUM_Function.CriticalDamage].ToString() );
				break;
			case 'e': stack.Add( list_[(int)ENUM_Function.Defense].ToString() );
				break;
			case 'f': stack.Add( list_[(int)ENUM_Function.AttackPenetrating].ToString() );
				break;
			case 'g': stack.Add( list_[(int)ENUM_Function.Buff_].ToString() );
				break;
			case 'h': stack.Add( list_[(int)ENUM_Function.ActionResult].ToString() );
				break;
			case 'i': stack.Add( list_[(int)ENUM_Function.ResultBuff].ToString() );
				break;
			case ' ': break;
			default:
				string str_num = funStr_[i].ToString();
				// A literal runs until the next operator or parenthesis, so a '-' always becomes
				// its own operator token.
				while( i + 1 < funStr_.Length && (funStr_[i + 1] != '(' && funStr_[i + 1] != ')' &&
					funStr_[i + 1] != '*' && funStr_[i + 1] != '/' && funStr_[i + 1] != '+' && funStr_[i + 1] != '-') ) {
					++i;
					str_num += funStr_[i].ToString();
				}

				// Formulas are written with '.', which is swapped for the culture's separator so
				// that double.Parse in the arithmetic helpers, which follows the current culture,
				// can read it.
				stack.Add( str_num.Replace( ".", CultureInfo.CurrentCulture.NumberFormat.NumberDecimalSeparator ) );
				break;
			}
		}

		return Calculation( stack, 0 );
	}

	/// <summary>
	/// Evaluates tokens from idx_ up to the matching ")" or the end of the list and returns the
	/// value. Every consumed token is left as an empty string, so enclosing levels skip it.
	/// </summary>
	static string Calculation( List< string > fun_, int idx_ ) {
		// 곱하기나누기를 표시해주는 Queue.
		Queue< int > high = new Queue< int >();
		Queue< int > low = new Queue< int >();

		for( int i = idx_; i < fun_.Count; ++i ) {
			// Blanking the ")" stops the outer level from reading it as a closing bracket of its
			// own.
			if( ")" == fun_[i] ) {
				fun_[i] = string.Empty;
				break;
			}

			switch( fun_[i] ) {
			case "(":
				// The "(" slot takes the inner group's value, so this level sees a plain operand
				// there. The inner tokens, already blanked, fall through the default case.
				fun_[i] = Calculation( fun_, i + 1 );
				break;
			case "*":
				high.Enqueue( i );
				break;
			case "/":
				high.Enqueue( i );
				break;
			case "+":
				low.Enqueue( i );
				break;
			case "-":
				low.Enqueue( i );
				break;
			default: break;
			}
		}

		int front_ = idx_;
		// The queues keep left-to-right order, so a-b+c folds as (a-b)+c. Example: for "2+3*4" the
		// * turns the 3 slot into 12, then the + turns the 2 slot into 14, and front_ points
		// there.
		while( 0 < high.Count ) {
			int i = high.Dequeue();

			switch( fun_[i] ) {
			case "*":
				int fmidx = FrontVariable( fun_, i - 1 );
				int bmidx = BackVariable( fun_, i + 1 );
				fun_[fmidx] = Multi( fun_[fmidx], fun_[bmidx] );
				fun_[i] = string.Empty;
				fun_[bmidx] = string.Empty;
				front_ = fmidx;
				break;
			case "/":
				int fdidx = FrontVariable( fun_, i - 1 );
				int bdidx = BackVariable( fun_, i + 1 );
				fun_[fdidx] = Divi( fun_[fdidx], fun_[bdidx] );
				fun_[i] = string.Empty;
				fun_[bdidx] = string.Empty;
				front_ = fdidx;
				break;
			default: break;
			}
		}

		while( 0 < low.Count ) {
			int i = low.Dequeue();

			switch( fun_[i] ) {
			case "+":
				int faidx = FrontVariable( fun_, i - 1 );
				int baidx = BackVariable( fun_, i + 1 );
				fun_[faidx] = Addi( fun_[faidx], fun_[baidx] );
				fun_[i] = string.Empty;
				fun_[baidx] = string.Empty;
				front_ = faidx;
				break;
			case "-":
				int fsidx = FrontVariable( fun_, i - 1 );
				int bsidx = BackVariable( fun_, i + 1 );
				fun_[fsidx] = Subt( fun_[fsidx], fun_[bsidx] );
				fun_[i] = string.Empty;
				fun_[bsidx] = string.Empty;
				front_ = fsidx;
				break;
			default: break;
			}
		}

		// The last folded position holds the result; with no operator front_ stays at idx_, which
		// holds the group's single value.
		string result = fun_[front_];
		fun_[front_] = string.Empty;
		return result;
	}

	/// <summary>
	/// Walks left past blanked slots to the nearest live operand and falls back to slot 0 if there
	/// is none.
	/// </summary>
	static int FrontVariable( List< string > fun_, int order_ ) {
		for( int i = order_; 0 <= i; --i ) {
			if( string.Empty != fun_[i] ) return i;
		}

		return 0;
	}

	/// <summary>
	/// Walks right past blanked slots, and falls back to the last slot if there is none.
	/// </summary>
	static int BackVariable( List< string > fun_, int order_ ) {
		for( int i = order_; i < fun_.Count; ++i ) {
			if( string.Empty != fun_[i] ) return i;
		}

		return fun_.Count - 1;
	}

	/// <summary>
	/// Parse and ToString both use the current culture, so the results of one operation can be read
	/// back by the next.
	/// </summary>
	static string Multi( string o1, string o2 ) {
		double d1 = double.Parse( o1 );
		double d2 = double.Parse( o2 );
		return (d1 * d2).ToString();
	}

	static string Divi( string o1, string o2 ) {
		double d1 = double.Parse( o1 );
		double d2 = double.Parse( o2 );
		return (d1 / d2).ToString();
	}

	static string Addi( string o1, string o2 ) {
		double d1 = double.Parse( o1 );
		double d2 = double.Parse( o2 );
		return (d1 + d2).ToString();
	}

	static string Subt( string o1, string o2 ) {
		double d1 = double.Parse( o1 );
		double d2 = double.Parse( o2 );
		return (d1 - d2).ToString();
	}
}
