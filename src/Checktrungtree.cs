/*
 * On a fruit tree being dragged out of the tree shop (muaTree): check is true while it overlaps
 * another building (layer 8), as Checktrung does for coops. The clone made for the drag sets
 * instance when it wakes.
 */
public class Checktrungtree : Checktrung {
	public static new Checktrungtree instance;

	void Awake () {
		instance = this;
	}
}
