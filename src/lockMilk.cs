/*
 * Every frame, toggles overlays under this panel based on managerNhaNongSan stock and, for id 4,
 * the kinhnghiem experience in PlayerPrefs. The id chooses which children and rules apply, and an
 * active child marks an entry that can't be made yet. Most checks use strict greater-than, so a
 * count of exactly 1 does not meet a more-than-1 rule. Ids outside 0 to 4 change nothing.
 */
using UnityEngine;

public class lockMilk : MonoBehaviour
{
    public int id;

    // Update is called once per frame
    void Update()
    {
        if (id == 0)
        {
            // With id 0, child 4 needs thungsua above 1 and child 5 needs it above 2. Children 6
            // and 7 need at least one thungsua plus more than 1 tao or dao. With thungsua 2, tao 0
            // and dao 0, only child 4 clears.
            if (managerNhaNongSan.instance.thungsua > 1)
            {
                transform.GetChild(4).gameObject.SetActive(false);
            }
            else
            {
                transform.GetChild(4).gameObject.SetActive(true);
            }

            if (managerNhaNongSan.instance.thungsua > 2)
            {
                transform.GetChild(5).gameObject.SetActive(false);
            }
            else
            {
                transform.GetChild(5).gameObject.SetActive(true);
            }

            if (managerNhaNongSan.instance.thungsua > 0 && managerNhaNongSan.instance.tao > 1)
            {
                transform.GetChild(6).gameObject.SetActive(false);
            }
            else
            {
                transform.GetChild(6).gameObject.SetActive(true);
            }

            if (managerNhaNongSan.instance.thungsua > 0 && managerNhaNongSan.instance.dao > 1)
            {
                transform.GetChild(7).gameObject.SetActive(false);
            }
            else
            {
                transform.GetChild(7).gameObject.SetActive(true);
            }
        }
        if (id == 1)
        {
            // With id 1, each child needs two stocks above 1: ot and rau, rau and tuongot, nam and
            // tuongot, then hanh and tom.
            if (managerNhaNongSan.instance.ot > 1 && managerNhaNongSan.instance.rau > 1)
            {
                transform.GetChild(4).gameObject.SetActive(false);
            }
            else
            {
                transform.GetChild(4).gameObject.SetActive(true);
            }

            if (managerNhaNongSan.instance.rau > 1 && managerNhaNongSan.instance.tuongot > 1)
            {
                transform.GetChild(5).gameObject.SetActive(false);
            }
            else
            {
                transform.GetChild(5).gameObject.SetActive(true);
            }
            if (managerNhaNongSan.instance.nam > 1 && managerNhaNongSan.instance.tuongot > 1)
            {
                transform.GetChild(6).gameObject.SetActive(false);
            }
            else
            {
                transform.GetChild(6).gameObject.SetActive(true);
            }

            if (managerNhaNongSan.instance.hanh > 1 && managerNhaNongSan.instance.tom > 1)
            {
                transform.GetChild(7).gameObject.SetActive(false);
            }
            else
            {
                transform.GetChild(7).gameObject.SetActive(true);
            }
        }
        if (id == 2)
        {
            // With id 2, children 3 to 5 each need more than 1 of meatpig, meatsheep and meatduck
            // in that order.
            if (managerNhaNongSan.instance.meatpig > 1)
            {
                transform.GetChild(3).gameObject.SetActive(false);
            }
            else
            {
                transform.GetChild(3).gameObject.SetActive(true);
            }

            if (managerNhaNongSan.instance.meatsheep > 1)
            {
                transform.GetChild(4).gameObject.SetActive(false);
            }
            else
            {
                transform.GetChild(4).gameObject.SetActive(true);
            }

            if (managerNhaNongSan.instance.meatduck > 1)
            {
                transform.GetChild(5).gameObject.SetActive(false);
            }
            else
            {
                transform.GetChild(5).gameObject.SetActive(true);
            }
        }

        if (id == 3)
        {
            // With id 3, there is a single overlay at child 1, which needs matong1 above 1.
            if (managerNhaNongSan.instance.matong1 > 1)
            {
                transform.GetChild(1).gameObject.SetActive(false);
            }
            else
            {
                transform.GetChild(1).gameObject.SetActive(true);
            }
        }

        if (id == 4)
        {
            // With id 4, children 6 to 10 act as experience locks and 11 to 16 as stock locks.
            // Child 11, for lua, is the only stock lock with no experience gate.
            if (managerNhaNongSan.instance.lua > 1)
            {
                transform.GetChild(11).gameObject.SetActive(false);
            }
            else
            {
                transform.GetChild(11).gameObject.SetActive(true);
            }

            // Below 100 experience, children 12 and 13 keep whatever state they had. From 100 on,
            // both follow ngo stock together, and this script hides experience locks 6 and 7 and
            // never shows them again.
            if (PlayerPrefs.GetInt("kinhnghiem") >= 100)
            {
                if (managerNhaNongSan.instance.ngo > 1)
                {
                    transform.GetChild(12).gameObject.SetActive(false);
                    transform.GetChild(13).gameObject.SetActive(false);
                }
                else
                {
                    transform.GetChild(12).gameObject.SetActive(true);
                    transform.GetChild(13).gameObject.SetActive(true);
                }

                transform.GetChild(6).gameObject.SetActive(false);
                transform.GetChild(7).gameObject.SetActive(false);
            }

            // From 550 on, child 14 follows dua stock and child 8 is hidden.
            if (PlayerPrefs.GetInt("kinhnghiem") >= 550)
            {
                if (managerNhaNongSan.instance.dua > 1)
                {
                    transform.GetChild(14).gameObject.SetActive(false);
                }
                else
                {
                    transform.GetChild(14).gameObject.SetActive(true);
                }

                transform.GetChild(8).gameObject.SetActive(false);
            }

            // From 920 on, child 15 follows khoai stock and child 9 is hidden. There is no 1890
            // step here, unlike lockHG.
            if (PlayerPrefs.GetInt("kinhnghiem") >= 920)
            {
                if (managerNhaNongSan.instance.khoai > 1)
                {
                    transform.GetChild(15).gameObject.SetActive(false);
                }
                else
                {
                    transform.GetChild(15).gameObject.SetActive(true);
                }

                transform.GetChild(9).gameObject.SetActive(false);
            }

            // From 2490 on, child 16 follows cachua stock and child 10 is hidden. For example,
            // 1000 experience with cachua 5 leaves child 16 untouched.
            if (PlayerPrefs.GetInt("kinhnghiem") >= 2490)
            {
                if (managerNhaNongSan.instance.cachua > 1)
                {
                    transform.GetChild(16).gameObject.SetActive(false);
                }
                else
                {
                    transform.GetChild(16).gameObject.SetActive(true);
                }

                transform.GetChild(10).gameObject.SetActive(false);
            }

        }
    }
}
