/*
 * Shows a short notice that destroys its own GameObject one second after Start; when id is 1 it
 * first sets a not-enough-gold text chosen by system language.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

public class effectHG : MonoBehaviour
{
  public Text text;
  public int id;
  // Start is called before the first frame update
  void Start()
  {


    if (id == 1)
    {
      if (Application.systemLanguage == SystemLanguage.Vietnamese)
        text.text = "Không đủ tiền!";
      else
        text.text = "Not enough golds!";
    }

    StartCoroutine(hieuung());
  }

  IEnumerator hieuung()
  {
    yield return new WaitForSeconds(1);

    Destroy(this.gameObject);
  }
}
