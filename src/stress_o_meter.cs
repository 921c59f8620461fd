/*
 * Stress bar that fills from 0 to 1 over seconds_to_stress seconds. When the level passes 1, it
 * fails the level by hiding itself and the desktop and showing the failure screen. Other code can
 * add or remove stress by percent, change the fill time, or stop the bar.
 */
using UnityEngine;
using UnityEngine.UI;

public class stress_o_meter : MonoBehaviour
{
    public float seconds_to_stress = 15;
    public float stress_level = 0f;
    public float stress_increase;
    public RectMask2D stress_meter;
    public RectTransform meter_transform;
    public static stress_o_meter instance;
    public GameObject level_failed_screen;
    private void Start()
    {
        instance = this;
        // The fill rate per second is the reciprocal of the fill time; with the default 15 seconds
        // it is about 0.067.
        stress_increase = 1 / seconds_to_stress;
    }
    public void ReduceStressLevel(float absolute_percent)
    {
        // Percents are of the full bar, so 25 removes 0.25; the level is not clamped and can go
        // below zero.
        stress_level -= absolute_percent / 100f;
    }
    public void IncreaseStressLevel(float absolute_percent)
    {
        stress_level += absolute_percent / 100f;
    }
    public void SpeedupStressIncrease(float minus_seconds_to_stress)
    {
        // The rate is recomputed from the new time; for example, 15 minus 5 gives 10 seconds and a
        // rate of 0.1.
        seconds_to_stress -= minus_seconds_to_stress;
        stress_increase = 1 / seconds_to_stress;
    }
    public void SlowdownStressIncrease(float plus_seconds_to_stress)
    {
        seconds_to_stress += plus_seconds_to_stress;
        stress_increase = 1 / seconds_to_stress;
    }
    public void Stop()
    {
        stress_level = 0;
        stress_increase = 0;
        gameObject.SetActive(false);
    }
    private void Update()
    {
        stress_level += stress_increase * Time.deltaTime;
        // Right padding masks the unfilled part; at level 0.4 on a 200-wide bar, 120 units are
        // masked.
        stress_meter.padding = new Vector4(stress_meter.padding.x, stress_meter.padding.y, (1 - stress_level) * meter_transform.rect.width, stress_meter.padding.w);
        if (stress_level > 1)
        {
            gameObject.SetActive(false);
            Desktop.instance.gameObject.SetActive(false);
            level_failed_screen.SetActive(true);
        }
    }
}
