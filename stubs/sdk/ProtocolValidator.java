// Stands in for the FIT SDK file ProtocolValidator.java.
