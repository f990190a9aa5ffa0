function [SwitchTime, Direction, PeakVoltage] = capacitor_switching(Voltage, Current, Fs, Setting)
% CAPACITOR_SWITCHING finds where a capacitor bank was switched in a recording at a measuring point.
%   Voltage, Current: samples of equal length; Fs: sampling rate in Hz; Setting: the detection
%   threshold, as a fraction of the recording's peak voltage.
%   SwitchTime: seconds from the first sample to the switching; Direction: +1 when the capacitor is
%   downstream of the measuring point, -1 when upstream; PeakVoltage: the overvoltage after the
%   switching, per unit of the peak before it. All three are empty when no switching is found.

dV = diff(Voltage(:));
dI = diff(Current(:));
k = find(abs(dV) > Setting * max(abs(Voltage)), 1);
if isempty(k)
  SwitchTime = [];
  Direction = [];
  PeakVoltage = [];
  return;
end
SwitchTime = k / Fs;
% Energizing the bank pulls the voltage toward zero; its inrush through the measuring point steps
% the current the other way.
Direction = -sign(dV(k) * dI(k));
PeakVoltage = max(abs(Voltage(k+1:end))) / max(abs(Voltage(1:k)));
end
