// Stand-in for FrostEffect, the camera's frost image effect: a renderer effect that is not rebuilt
// here. Level_Loading.RUN and RUNUP switch it on and off; it draws nothing.
using UnityEngine;

public class FrostEffect : MonoBehaviour { }
