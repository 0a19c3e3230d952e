/*
 * Lets the player drag a planted fruit tree to a new spot, as DiChuyenOb does for buildings; the
 * spot is saved under xcayanqua/ycayanqua + i + j.
 */
public class DichuyenCayTrong : DiChuyenOb {
	protected override string khoa { get { return "cayanqua"; } }
}
