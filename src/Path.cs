/*
 * Declares three option enums: orientation, wrap and end-point modes.
 */
using UnityEngine;

public enum eOrientationMode 
{
	NODE,  
	TANGENT   
}
public enum eWrapMode { ONCE,LOOP }
public enum eEndPointsMode { AUTO,AUTOCLOSED,EXPLICIT }
