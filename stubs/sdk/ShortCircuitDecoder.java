// Stands in for the FIT SDK file ShortCircuitDecoder.java.
