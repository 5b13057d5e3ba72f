/*
 * Draws a shrinking time bar with immediate-mode GUI and measures elapsed play time. Awake loads
 * the three textures and sizes the bar rect, and OnGUI redraws the frame, the bar and the clock
 * every GUI pass. Elapsed time is Time.timeSinceLevelLoad minus start minus paused_seconds. Once
 * StartTime has run and while not paused, the bar loses getX(offsetx) width per elapsed second.
 * SetTimeDuration must run before the bar is drawn shrinking, since it sets offsetx to texture
 * width divided by the duration. Pause and Resume accumulate paused time, Increment and Decrement
 * shift start, and Toggle fires once per duration.
 */
using UnityEngine;

public class GameTimer: MonoBehaviour
{
    private bool isStarted = false;
    public bool isPaused = false;
    private float timeDelay;
    private double start = -1;
    private double startTime = -1;
    private double seconds = -1;
    private double start_paused_seconds = -1;
    /// <summary>
    /// Total seconds spent paused since the last reset; it is subtracted from every elapsed-time
    /// calculation.
    /// </summary>
    private double paused_seconds = -1;
    /// <summary>
    /// Texture pixels the bar loses per second. For example, a 200-pixel texture and a 60-second
    /// duration give about 3.33.
    /// </summary>
    private float offsetx;

    public Texture2D texture_gameplay_timebar_clock;
    public Texture2D texture_gameplay_timebar;
    public Texture2D texture_gameplay_timerbar_back;

    Rect timebar_rect;
    /// <summary>
    /// Resources are loaded in Awake, so the timebar textures must exist under
    /// Resources/GamePlay or the Rect setup throws.
    /// </summary>
    void Awake()
    {
        texture_gameplay_timebar_clock=(Texture2D)Resources.Load("GamePlay/timebar_clock", typeof(Texture2D));
        texture_gameplay_timebar=(Texture2D)Resources.Load("GamePlay/timebar", typeof(Texture2D));
        texture_gameplay_timerbar_back=(Texture2D)Resources.Load("GamePlay/timebar_back", typeof(Texture2D));

        timebar_rect=new Rect(Utils.getX(525),Utils.getY(25), Utils.getX(texture_gameplay_timebar.width), Utils.getX(texture_gameplay_timebar.height));
    }

    public void ResetTime()
    {
        // Restores the full width and restarts the clock, but leaves the pause bookkeeping and
        // isStarted untouched.
        timebar_rect.width=Utils.getX(texture_gameplay_timebar.width);

        start = Time.timeSinceLevelLoad;
    }
    void OnGUI() {
        GUI.depth = 2;
        DrawBackground(520,20,texture_gameplay_timerbar_back,-5,-5);
        DrawTimeBarBackground(525,25,texture_gameplay_timebar,-5,-5);
        DrawBackground(445,0,texture_gameplay_timebar_clock,-10,-10);

    }

    void DrawBackground(float x, float y, Texture2D texture_,float offsetX, float offsetY)
    {
        offsetX=(texture_.width*(offsetX/100));
        // The offset is a percentage of the texture height: -5 on a 40-pixel texture gives -2, so
        // the drawn height is getY(38).
        offsetY=(texture_.height*(offsetY/100));

        GUI.DrawTexture(new Rect(Utils.getX(x), Utils.getY(y), Utils.getX(texture_.width), Utils.getY(texture_.height+offsetY)), texture_);
    }

    void DrawTimeBarBackground(float x, float y, Texture2D texture_, float offsetX , float offsetY  ) { 
        offsetX=(Utils.getX(texture_.width)*(offsetX/100));
        offsetY=(Utils.getY(texture_.height)*(offsetY/100));
        // Width is the full width minus getX(offsetx) times elapsed seconds. With offsetx 3.33,
        // after 30 seconds the bar is 30·getX(3.33) narrower. While paused or not started, the
        // width stays at its last value.
        if(!isPaused&&isStarted)
        {timebar_rect.width =Utils.getX(texture_gameplay_timebar.width) -  (Utils.getX(offsetx)*(float)( Time.timeSinceLevelLoad - start-paused_seconds));
        }
        GUI.DrawTexture(timebar_rect, texture_);
    } 
    /// <summary>
    /// Clears isStarted, so the bar stops shrinking until StartTime runs.
    /// </summary>
    public void reset() {
        ResetTime();
        isStarted = false;
        
        isPaused = false;
        
        start_paused_seconds=0;
        
        paused_seconds=0;
        start = Time.timeSinceLevelLoad;
        startTime = 0;
        
    }
    public void StartTime() {
        
        reset();
        startTime = 0;
        start = Time.timeSinceLevelLoad;
        isStarted = true;
        
    }
    /// <summary>
    /// Pause and Resume must alternate. A second Pause overwrites start_paused_seconds, so only the
    /// latest interval gets counted.
    /// </summary>
    public void Pause() {
        start_paused_seconds = Time.timeSinceLevelLoad;
        
        isPaused = true;
    }
    public void Resume() {
        
        isPaused = false;
        
        paused_seconds+=Time.timeSinceLevelLoad-start_paused_seconds;
        
    }
    /// <summary>
    /// A duration of zero makes offsetx infinite under float division.
    /// </summary>
    public void SetTimeDuration(float t) {
        timeDelay = t;
        offsetx = (texture_gameplay_timebar.width/timeDelay);
        
    }
    /// <summary>
    /// Moving start later reduces elapsed time. If start ends up in the future, the timer resets
    /// and stops.
    /// </summary>
    public void Increment(float t) {
        start += t;
        
        if (start > Time.timeSinceLevelLoad) {
            reset();
        }
        
    }
    /// <summary>
    /// Moving start earlier adds elapsed time. A start below zero triggers a reset.
    /// </summary>
    public void Decrement(float t) {
        start -= t;
        if (start < 0) {
            reset();
        }
        
    }
    /// <summary>
    /// While paused, this returns the value cached by the last unpaused call.
    /// </summary>
    public int GetElapsedTime() {
        if(!isPaused)
        {
            seconds = Time.timeSinceLevelLoad - start-paused_seconds;
            
            return (int) seconds;
        }
        return (int) seconds;
    }
    /// <summary>
    /// startTime holds the elapsed time at the last firing. With timeDelay 10, a call at 9.9
    /// returns false; a call at 10.2 returns true and stores 10.2, so the next true comes at 20.2
    /// or later.
    /// </summary>
    public bool Toggle() {
        if(!isPaused)
        {
            seconds = Time.timeSinceLevelLoad - start-paused_seconds;
            
            //This part will only do something when the theshold has been passed
            if (seconds - startTime >= timeDelay)
            {
                startTime = seconds;
                return true;
            }
            return false;    
        }
        return false;
    }
}
