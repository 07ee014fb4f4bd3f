/*
 * Component holding a SpriteRenderer, a sprite frame list, a loop flag and timers; ShowAnim and
 * its Unity callbacks have empty bodies.
 */
using UnityEngine;

public class LCSpriteAnimation : MonoBehaviour
{
	private void OnValidate()
	{
	}

	private void OnEnable()
	{
	}

	private void Update()
	{
	}

	public void ShowAnim()
	{
	}

	public SpriteRenderer m_spriteRender;

	public float m_timer;

	public bool m_loop;

	public Sprite[] m_list;

	private float m_time;

	private int m_currentFrame;
}
