using UnityEngine;
using UnityEngine.Events;
using System;

namespace App
{

/// <summary>
/// UIButtonのクリックを待つ
/// <code>
/// IEnumerator ModalCoroutine(Transform modalPrefab)
/// {
///     // プレハブをデプロイして、Modal型に設定する
///     var modal = Deploy(modalPrefab).GetComponent<Modal>();
///
///     // 戻ると消える
///     var btnBack = modal.transform.Find("BtnBack").GetComponent<UIButton>();
///     yield return new WaitForClickButton(btnBack);;
///     Destroy(modal);
///
///     // 何もしないキャンセルボタン
///     var btnNoAction = modal.transform.Find("BtnNoAction").GetComponent<UIButton>();
///     yield return new WaitForClickButton(btnNoAction);
///             
///     // OKとキャンセルボタン
///     var btnOk = modal.transform.Find("BtnOk").GetComponent<UIButton>();
///     var btnCancel = modal.transform.Find("BtnCancel").GetComponent<UIButton>();
/// 
///     // 2つのWaitForClickButtonを作る事で、どちらか片方のボタンが押されるのを待つ事が出来る
///     var waitForOk = new WaitForClickButton(btnOk);
///     var waitForCancel = new WaitForClickButton(btnCancel);
///     bool pressedOk = false;
///     while (pressedOk == false && waitForCancel.keepWaiting)
///     {
///         if (waitForOk.keepWaiting == false)
///         {
///             pressedOk = true;
///         }
///         yield return null;
///     }
///     Debug.Log("Pressed " + pressedOk);
/// }
/// </code>
/// </summary>
public class WaitForClickButton : CustomYieldInstruction
{
    /// <summary>
    /// The listener is added here, so a click before the first yield already ends the wait. The
    /// timeout is measured from here in wall-clock time, unaffected by timeScale.
    /// </summary>
    public WaitForClickButton(UIButton button)
    {
        m_beginDt = DateTime.Now;
        m_button = button;
        button.onClick.AddListener(OnClick);
    }

    /// <summary>
    /// Timeout is in seconds. A value of 0 ends the wait on the first poll.
    /// </summary>
    public WaitForClickButton(UIButton button, float timeout) : this(button)
    {
        m_timeout = timeout;
    }

    /// <summary>
    /// Each constructor sets either a timeout or a condition, never both.
    /// </summary>
    public WaitForClickButton(UIButton button, Func<bool> cond) : this(button)
    {
        m_condFunc = cond;
    }

    /// <summary>
    /// Unity polls this every frame while yielded. Once it is false the listener is removed and the
    /// button released.
    /// </summary>
    public override bool keepWaiting
    {
        get
        {
            // 条件を満たしたらもう待たなくていいよ
            if (m_condFunc != null && m_condFunc())
            {
                m_keepWaiting = false;
            }

            // timeout判定
            if (0 <= m_timeout)
            {
                if ((DateTime.Now - m_beginDt).TotalSeconds >= m_timeout)
                {
                    Debug.Log("Timeout");
                    m_keepWaiting = false;
                }
            }

            if (m_keepWaiting == false)
            {
                m_button.onClick.RemoveListener(OnClick);
                m_button = null;
            }

            return m_keepWaiting;
        }
    }

    private void OnClick()
    {
        // Only flips the flag. Removing the listener waits for the next poll of keepWaiting.
        m_keepWaiting = false;
    }

    private DateTime m_beginDt;
    private UIButton m_button;
    private Func<bool> m_condFunc;
    private bool m_keepWaiting = true;
    private float m_timeout = -1; // 秒単位。負の時は無効。
}
}
