/*
 * Lets the player drag a placed coop to a new spot, as DiChuyenOb does for buildings; coops are
 * not snapped to the grid, and the spot is saved under xchuong/ychuong + i + j.
 */
public class Dichuyenchuong : DiChuyenOb {
	protected override string khoa { get { return "chuong"; } }
	protected override bool luoi { get { return false; } }
}
