/*
 * Shows a not-enough-food notice, in Vietnamese when the system language is Vietnamese and in
 * English otherwise, then destroys its own GameObject one second after Start.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

public class kduTA : MonoBehaviour
{
    public Text text;
    // Start is called before the first frame update
    void Start()
    {
        if (Application.systemLanguage == SystemLanguage.Vietnamese)
            text.text = "Không đủ thức ăn!";
        else
            text.text = "Not enough foods!";

        StartCoroutine(hieuung());
    }

    IEnumerator hieuung()
    {
        yield return new WaitForSeconds(1);

        Destroy(this.gameObject);
    }
}
