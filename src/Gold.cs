/*
 * The player's gold (tongvang) and diamonds (tongkimcuong). Every change is saved in PlayerPrefs
 * under the same names and loaded again at start.
 */
using UnityEngine;

public class Gold : MonoBehaviour {
	public static Gold instance;
	public int tongvang;
	public int tongkimcuong;

	void Awake () {
		instance = this;
		tongvang = PlayerPrefs.GetInt ("tongvang");
		tongkimcuong = PlayerPrefs.GetInt ("tongkimcuong");
	}

	public void tangvang (int vang) {
		tongvang += vang;
		PlayerPrefs.SetInt ("tongvang", tongvang);
	}

	public void giamvang (int vang) {
		tongvang -= vang;
		PlayerPrefs.SetInt ("tongvang", tongvang);
	}

	public void tangkimcuong (int kimcuong) {
		tongkimcuong += kimcuong;
		PlayerPrefs.SetInt ("tongkimcuong", tongkimcuong);
	}

	public void giamkimcuong (int kimcuong) {
		tongkimcuong -= kimcuong;
		PlayerPrefs.SetInt ("tongkimcuong", tongkimcuong);
	}
}
