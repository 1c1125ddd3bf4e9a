/*
 * Names six corner and middle anchor positions, with None as zero.
 */
using UnityEngine;


namespace SelleLix {
	public enum Alignment {None=0,LeftTop=1 , RightTop=2 , LeftBot=3 , RightBot=4, MiddleTop=5 , MiddleBot=6};
	
}
