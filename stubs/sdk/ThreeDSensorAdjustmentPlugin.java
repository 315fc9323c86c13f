// Stands in for the FIT SDK file ThreeDSensorAdjustmentPlugin.java.
