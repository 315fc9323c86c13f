// Stands in for the FIT SDK file ThreeDSensorAdjustmentExample.java.
