/*
 * Extension helpers that join list or array items with a delimiter, lift a Vector2 into the XZ
 * plane at a given height, and snap a point's height to raycast hits.
 */
using UnityEngine;
using System.Collections.Generic;
using System.Text;

namespace Parabox.Road
{

	public static class RoadUtils
	{

		public static string ToFormattedString<T>(this List<T> list, string delim)
		{
			if( list.Count < 1 )
				return string.Empty;

			StringBuilder sb = new StringBuilder();

			// Every item but the last gets the delimiter, so [1,2,3] with "," gives "1,2,3"; an
			// empty list has already returned an empty string.
			for( int i = 0; i < list.Count - 1; i++ )
				sb.Append( list[i].ToString() + delim );

			sb.Append( list[list.Count-1].ToString() );

			return sb.ToString();
		}

		public static string ToFormattedString<T>(this T[] arr, string delimiter)
		{
			if( arr.Length < 1 )
				return string.Empty;

			StringBuilder sb = new StringBuilder();

			for( int i = 0; i < arr.Length - 1; i++ )
				sb.Append( arr[i].ToString() + delimiter );

			sb.Append( arr[arr.Length - 1] );

			return sb.ToString();
		}

		public static Vector3 ToVector3Y(this Vector2 vec, float y)
		{
			return new Vector3( vec.x, y, vec.y );
		}

		public static Vector3 GroundHeight(Vector3 v)
		{
			RaycastHit hit = new RaycastHit();

			// Later hits override earlier ones: a hit from the ray cast down from 1000 units above
			// wins, then an upward hit, then the first downward hit.
			if( Physics.Raycast( v, -Vector3.up, out hit, Mathf.Infinity ) )
				v.y = hit.point.y;
			if( Physics.Raycast( v, Vector3.up, out hit, Mathf.Infinity ) )
				v.y = hit.point.y;
			if( Physics.Raycast(v + Vector3.up * 1000f, -Vector3.up, out hit) )
				v.y = hit.point.y;

			return v;
		}
	}

}
