/*
 * Fills a tutorial panel from master data: it takes the ID from the object's name and writes the
 * title, up to five explanation lines and the decoration texts into child Text components.
 */
using System;
using UnityEngine;
using UnityEngine.UI;


namespace App
{
public class TutorialCtrl : MonoBehaviour
{
    public void Initialize()
    {
        // GameObject名からMasterIDを判別する
        MasterEnum.Tutorial id = MasterEnum.Tutorial.None;
        try
        {
            // Example: "Tutorial_012(Clone)" is cut to "Tutorial_012", split on '_', and parses to
            // 12.
            id = (MasterEnum.Tutorial)int.Parse(name.Substring(0, "Tutorial_000".Length).Split('_')[1]);
        }
        catch (Exception e)
        {
            // On a bad name the ID stays None and the error is logged, and then the lookup below
            // still runs with None.
            Debug.LogError(name + ".prefab名称不正确。名称请按 Tutorial_001 等形式来设定");
            Debug.LogException(e);
        }
        var data = MasterData.Tutorial.Select(id);
        transform.Find("Title").GetComponent<Text>().text = data.title;

        // NOTE : 5行分しかないものとする
        var words = data.explain.Split('\n');
        for (int i = 0; i < 5; i++)
        {
            var text = transform.Find("Explain/L" + (i + 1)).GetComponent<Text>();
            // Lines beyond the explanation's line count are disabled, so leftover text from
            // earlier use is hidden.
            if (i < words.Length)
            {
                text.enabled = true;
                text.text = words[i];
            }
            else
            {
                text.enabled = false;
            }
        }

        var decos = transform.Find("Decos");
        for (int i = 0; i < decos.childCount; i++)
        {
            Transform child = decos.GetChild(i);
            var text = child.GetComponent<Text>();
            // Extra children beyond decoTexts are hidden in the same way.
            if (i < data.decoTexts.Length)
            {
                text.enabled = true;
                text.text = data.decoTexts[i];
            }
            else
            {
                text.enabled = false;
            }
        }
    }
}
}
