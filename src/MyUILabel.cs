/*
 * A UILabel that adds only an enum of four talker kinds.
 */
using UnityEngine;

public class MyUILabel : UILabel {

	public enum Talker {
		player,
		policeman,
		doctor,
		father,
	}
}
