// Stands in for the FIT SDK file DecoderBase.java.
