// Stands in for the FIT SDK file ProtocolValidatorFactory.java.
