/*
 * Runs the skin shop page, with one tab for saws and one for lasers, each with its own price.
 * Unlock picks a target skin index and scrolls that tab's list to it, without charging anything.
 * Bring then charges the tab's price and makes that target the saved selection. The static
 * _gotoSaw and _gotoLaser carry the target from Unlock to Bring, and m_sawTab decides which list,
 * price and saved value each button works on.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using TMPro;
using System;

public class UISkins : UIPage
{
    /// <summary>
    /// These prices are written both to the price label and to the unlock button's price when the
    /// matching tab is clicked.
    /// </summary>
    public const int UNLOCK_SAW_COINS = 500;
    public const int UNLOCK_LAZER_COINS = 650;
    public ResourcesManager m_rsManager;
    public SkinNode[] m_skinNodes;
    public SkinNode[] m_laserNodes;
    public GameObject m_sawList;
    public GameObject m_laserList;
    public GameObject m_unlockRandom;
    public TMP_Text m_priceToUnlockText;
    /// <summary>
    /// These hold the index Bring will buy. They are seeded from the saved selection on the first
    /// enable and moved by GotoSaw and GotoLaser.
    /// </summary>
    public static int _gotoSaw;
    public static int _gotoLaser;
    public GameObject m_sawPanel;
    public GameObject m_lazerPanel;
    /// <summary>
    /// This is false until Button_Saws is clicked, so before any tab click Unlock and Bring act on
    /// the laser list.
    /// </summary>
    private bool m_sawTab;
    private bool m_isFistTime = true;

    // Skin Tab Highlight
    public Image m_sawButtonImage;
    public Image m_laserButtonImage;
    public Sprite m_tabSelectSprite;

    public BuyButtonBehavior m_unlockButtonBehavior;


    public override void Update()
    {
        base.Update();
    }

    private void OnEnable()
    {
        // Seeds the scroll targets from the saved selection on the first enable.
        if (m_isFistTime)
        {
            m_isFistTime = false;
            _gotoSaw = PlayerPrefsManager.GetCurrentSaw();
            _gotoLaser = PlayerPrefsManager.GetCurrentLaser();
        }

        UpdateStatus();
    }

    /// <summary>
    /// The node whose index equals the saved selection is marked selected and every other node is
    /// cleared, separately for saws and lasers.
    /// </summary>
    private void UpdateStatus()
    {
        // update selection status
        int curSkin = PlayerPrefsManager.GetCurrentSaw();
        for (int i = 0; i < m_skinNodes.Length; i++)
        {
            m_skinNodes[i].UpdateStatus(i == curSkin);
        }

        curSkin = PlayerPrefsManager.GetCurrentLaser();
        for (int i = 0; i < m_laserNodes.Length; i++)
        {
            m_laserNodes[i].UpdateStatus(i == curSkin);
        }
    }

    /// <summary>
    /// The list snaps to the origin and is then tweened over 0.25 s to x = 700 - 700 * index. For
    /// example, index 0 goes to 700, index 1 to 0 and index 3 to -1400. Index must be inside
    /// m_skinNodes.
    /// </summary>
    private SkinNode GotoSaw(int index)
    {
        m_sawList.transform.position = new Vector3(0, 0, 0);
        TweenData moveTween = TweenController.AddTransformPositionEvent(m_sawList.transform, new Vector3(0, 0, 0), new Vector3(700 - 700 * index, 0, 0), 0, 0.25f, LeanTweenType.easeOutQuad);
        moveTween.FromPosition = moveTween.EndPosition;

        _gotoSaw = index;
        m_skinNodes[index].ShowBounce();
        return m_skinNodes[index];
    }

    /// <summary>
    /// This is the same scroll and bounce as GotoSaw, applied to the laser list and _gotoLaser.
    /// </summary>
    private SkinNode GotoLaser(int index)
    {
        m_laserList.transform.position = new Vector3(0, 0, 0);
        TweenData moveTween = TweenController.AddTransformPositionEvent(m_laserList.transform, new Vector3(0, 0, 0), new Vector3(700 - 700 * index, 0, 0), 0, 0.25f, LeanTweenType.easeOutQuad);
        moveTween.FromPosition = moveTween.EndPosition;

        _gotoLaser = index;
        m_laserNodes[index].ShowBounce();
        return m_laserNodes[index];
    }

    private void UpdateInfos()
    {
        if (m_sawTab)
        {
            m_priceToUnlockText.text = UNLOCK_SAW_COINS.ToString();
        }
        else
        {
            m_priceToUnlockText.text = UNLOCK_LAZER_COINS.ToString();
        }
    }

    /// <summary>
    /// Clicks are told apart only by the button's GameObject name, so renaming a button in the
    /// scene breaks its case.
    /// </summary>
    override public void OnButtonClicked(ref Button button)
    {
        switch (button.name)
        {
            case "Button_Saws":
                m_sawList.SetActive(true);
                m_laserList.SetActive(false);
                m_unlockRandom.SetActive(true);
                m_priceToUnlockText.text = UNLOCK_SAW_COINS.ToString();
                m_sawTab = true;
                m_unlockButtonBehavior.price = UNLOCK_SAW_COINS;
                m_laserButtonImage.sprite = null;
                m_sawButtonImage.sprite = m_tabSelectSprite;
                break;
            case "Button_Laser":
                m_sawList.SetActive(false);
                m_laserList.SetActive(true);
                // This asks every pooled LCUIPaperList to scroll its buttons by -100 when the
                // laser tab opens.
                LCUIPaperList.UIPool.Execute(delegate (LCUIPaperList s) { s.ScrollButtons(-100); });
                m_unlockRandom.SetActive(false);
                m_priceToUnlockText.text = UNLOCK_LAZER_COINS.ToString();
                m_sawTab = false;
                m_unlockButtonBehavior.price = UNLOCK_LAZER_COINS;
                m_sawButtonImage.sprite = null;
                m_laserButtonImage.sprite = m_tabSelectSprite;
                break;

            case "Button_Unlock":
                SkinNode node;
                int curInfinityUnlocked;

                // The price label is refreshed to the current tab before a target is picked.
                UpdateInfos();

                if (m_sawTab)
                {
                    int nextUnlock = m_rsManager.GetNextSawUnlock();
                    // A negative next-unlock value switches to a random pick above the
                    // infinity-unlocked index. For example, index 10 with a roll of 4 targets node
                    // 14, which must exist in m_skinNodes.
                    if (nextUnlock < 0)
                    {
                        // random infinity 0-9 for saw
                        curInfinityUnlocked = m_rsManager.GetSawInfinityUnlockedIndex();
                        node = GotoSaw(curInfinityUnlocked + LCRandomGenerator.Random(0, 10));
                    }
                    else
                    {
                        node = GotoSaw(nextUnlock);
                    }
                }
                else
                {
                    int nextUnlock = m_rsManager.GetNextLaserUnlock();
                    if (nextUnlock < 0)
                    {
                        // random infinity 0-9 for laser
                        curInfinityUnlocked = m_rsManager.GetLaserInfinityUnlockedIndex();
                        node = GotoLaser(curInfinityUnlocked + LCRandomGenerator.Random(0, 10));
                    }
                    else
                    {
                        node = GotoLaser(nextUnlock);
                    }
                }
                break;

            // Bring charges only when coins are at least the tab's price. It then clears the old
            // selected node, saves the target, records the unlock and marks the new node. If
            // Unlock was not used, the target is still the previous one, so the current selection
            // is bought again.
            case "Button_Bring":
                if (m_sawTab)
                {
                    if (PlayerPrefsManager.GetCoins() >= UNLOCK_SAW_COINS) // enough coins
                    {
                        PlayerPrefsManager.DecreaseCoins(UNLOCK_SAW_COINS);
                        int curSaw = PlayerPrefsManager.GetCurrentSaw();
                        // The old node is cleared before the saved index changes, because after
                        // that the old index can no longer be read.
                        m_skinNodes[curSaw].UpdateStatus(false);
                        PlayerPrefsManager.SetCurrentSaw(_gotoSaw);
                        GameSettings.UnlockedSkin(_gotoSaw);
                        m_skinNodes[_gotoSaw].UpdateStatus(true);
                    }
                    else
                    {
                        NotEnoughCoinsAnim();
                    }
                }
                else
                {
                    if (PlayerPrefsManager.GetCoins() >= UNLOCK_LAZER_COINS) // enough coins
                    {
                        PlayerPrefsManager.DecreaseCoins(UNLOCK_LAZER_COINS);
                        int curLaser = PlayerPrefsManager.GetCurrentLaser();
                        m_laserNodes[curLaser].UpdateStatus(false);
                        PlayerPrefsManager.SetCurrentLaser(_gotoLaser);
                        GameSettings.UnlockedLaser(_gotoLaser);
                        m_laserNodes[_gotoLaser].UpdateStatus(true);
                    }
                    else
                    {
                        NotEnoughCoinsAnim();
                    }
                }
                break;
        }
    }

    private void NotEnoughCoinsAnim()
    {
    }

    private IEnumerator OnNotEnoughCoinsAnim()
    {
        yield return 0;
    }
}
